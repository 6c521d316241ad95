using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlroTec
{
  /// <summary>
  /// Drop-down restricted to ColorInfo items; the draw handler and typed properties cast every item
  /// to ColorInfo, so adding any other type throws.
  /// </summary>
  public class ColorPicker : ComboBox
  {
    // Define a class to hold our Text/Color pairs
    public class ColorInfo
    {
      public string Text
      {
        get;
        set;
      }
      public Color Color
      {
        get;
        set;
      }
      public ColorInfo(string text, Color color)
      {
        this.Text = text;
        this.Color = color;
      }
    }
    public ColorPicker()
    {
      // Configure the control to be read-only (user can't type values in manually).
      // The only valid inputs are values we provide for them.
      this.DropDownStyle = ComboBoxStyle.DropDownList;

      // Force the control to be owner-drawn.
      this.DrawMode = DrawMode.OwnerDrawFixed;

      // Attach a handler for the DrawItem event we need to process.
      this.DrawItem += OnDrawItem;
    }
    // Methods that fill the list with the standard colors
    public void AddStandardColors()
    {
      // Clearing first makes repeated calls replace the list rather than append duplicates.
      Items.Clear();
      Items.Add(new ColorInfo("NA", Color.Black));
      Items.Add(new ColorInfo("Grön", Color.Green));
      Items.Add(new ColorInfo("Blå", Color.Blue));
      Items.Add(new ColorInfo("Gul", Color.Yellow));
      Items.Add(new ColorInfo("Orange", Color.Orange));
      Items.Add(new ColorInfo("Vit", Color.White));
    }
    public void AddStandardColors2()
    {
      // Same list as the first set except the black entry is named "Off", so selecting by text
      // "NA" finds nothing here.
      Items.Clear();
      Items.Add(new ColorInfo("Off", Color.Black));
      Items.Add(new ColorInfo("Grön", Color.Green));
      Items.Add(new ColorInfo("Blå", Color.Blue));
      Items.Add(new ColorInfo("Gul", Color.Yellow));
      Items.Add(new ColorInfo("Orange", Color.Orange));
      Items.Add(new ColorInfo("Vit", Color.White));
    }
    //Methods to draw the selected pallets
    protected void OnDrawItem(object sender, DrawItemEventArgs e)
    {
      // Make sure the index for the item to draw is valid
      if (e.Index >= 0)
      {
        // Pull the item from the collection for convenience
        ColorInfo info = (ColorInfo)Items[e.Index];

        // Draw the background of the item.
        e.DrawBackground();

        // Create a swatch 18 pixels wide, placed 2 pixels in from the top and left
        // of the item bounds.
        Rectangle squareRect = new Rectangle();
        squareRect.X = e.Bounds.X + 2;
        squareRect.Y = e.Bounds.Y + 2;
        squareRect.Width = 18;
        // Height is 5 less than the item so the 2-pixel top inset leaves a gap below; with a
        // 17-pixel item the swatch is 12 high.
        squareRect.Height = e.Bounds.Height - 5;

        // Draw a rectangle filled with the actual color.
        using (SolidBrush swatchBrush = new SolidBrush(info.Color))
          e.Graphics.FillRectangle(swatchBrush, squareRect);

        // Put a border around the square we just drew.
        e.Graphics.DrawRectangle(SystemPens.WindowText, squareRect);

        Brush textBrush;
        // State is a bit mask, so the selected flag is tested alone rather than compared for
        // equality.
        if ((e.State & DrawItemState.Selected) != 0)
        {
          // Change to use Win32 defined color (which the user can control
          // through the Control Panel) as the foreground color if we are drawing the
          // currently selected item.
          textBrush = SystemBrushes.HighlightText;
        }
        else
        {
          // Otherwise, make sure we simply use the foreground color the Control Panel
          // has set.
          textBrush = SystemBrushes.WindowText;
        }

        // Draw the text next to our colored square
        e.Graphics.DrawString(info.Text, Font, textBrush, squareRect.X + squareRect.Width + 2, e.Bounds.Y + (e.Bounds.Height - Font.Height) / 2);

        // Draw the focus rectangle around the item unless the item state
        // says no focus rectangle should be shown.
        if ((e.State & DrawItemState.NoFocusRect) == 0)
        {
          e.DrawFocusRectangle();
        }
      }
    }
    /* Properties dealing with the text of the item */

    // SelectedItem is hidden to return/set a ColorInfo instance instead of a simple object
    public new ColorInfo SelectedItem
    {
      // The cast fails if a non-ColorInfo item is selected; with nothing selected it returns null.
      get { return (ColorInfo)base.SelectedItem; }
      set { base.SelectedItem = value; }
    }

    // Returns the string attached to the Text property of the
    //  ColorInfo instance.
    public new string SelectedText
    {
      get
      {
        // Guards the null SelectedItem case so an empty selection yields an empty string instead
        // of throwing.
        if (this.SelectedIndex >= 0)
          return this.SelectedItem.Text;

        return string.Empty;
      }
      set
      {
        for (int index = 0; index < this.Items.Count; index++)
        {
          // First match wins; an unknown text leaves the current selection unchanged.
          if (((ColorInfo)this.Items[index]).Text == value)
          {
            this.SelectedIndex = index;
            return;
          }
        }
      }
    }
    /* Properties dealing with the color value of the item */

    // Property that returns the color attached to the selected item instead of
    //  the string to the right of the item.
    public Color SelectedValue
    {
      get
      {
        if (this.SelectedIndex >= 0)
          return this.SelectedItem.Color;

        // With no selection, white is reported, which is indistinguishable from the "Vit" entry.
        return Color.White;
      }
      set
      {
        for (int index = 0; index < this.Items.Count; index++)
        {
          // Color equality compares name and kind as well as ARGB, so a colour built from raw ARGB
          // values does not match the named colours in the list.
          if (((ColorInfo)this.Items[index]).Color == value)
          {
            this.SelectedIndex = index;
            return;
          }
        }
      }
    }
  }
}
