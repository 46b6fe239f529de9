/*
 * A wrapping panel that lays children out left to right and starts a new row when the next child
 * would overflow. Each completed row is stretched to fill the width. The last child takes the rest
 * of its row, or a whole new row if it does not fit. Arrange reads the DesiredSize values set
 * during Measure and repeats the same wrap test, with each child's width capped at the panel
 * width.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;

namespace Dalsavik.Windows.UI.Controls
{
  public class ExtendedWrapPanel : Panel
  {
    protected override Size ArrangeOverride( Size finalSize)
    {
      // An empty panel arranges nothing and accepts the whole final size.
      if( this.Children == null || this.Children.Count == 0 )
        return finalSize;

      double offset = 0;
      double currentLineTop = 0;
      double maxHeight = 0;

      if( this.Children.Count > 0 )
      {
        UIElement latest = this.Children[this.Children.Count-1];
        // Children already placed on the current row but not yet arranged; they are arranged only
        // once the row is closed and its leftover width is known.
        List<UIElement> unsetted = new List<UIElement>();
        double width;
        double check;
        foreach (UIElement children in this.Children)
        {
          // A child wider than the panel is capped to one full row.
          width = (children.DesiredSize.Width > finalSize.Width) ? finalSize.Width : children.DesiredSize.Width;
          check = width; ;
          if( children != latest )
          {
            //si il n'y a pas la place sur la ligne, on valide la ligne
            if ((offset + width) > finalSize.Width )
            {
              // The leftover width is shared equally among the pending children; for a width of
              // 300 with pending widths 100 and 120, a next child of 100 closes the row, toAdd is
              // 40, and the two are arranged at 0 with width 140 and at 140 with width 160. The
              // list cannot be empty here, because offset only grows after a child has joined it.
              double toAdd = (finalSize.Width - offset) / unsetted.Count;
              offset = 0;
              foreach (UIElement sc in unsetted)
              {
                check = (sc.DesiredSize.Width > finalSize.Width) ? finalSize.Width : sc.DesiredSize.Width;
                check += toAdd;
                sc.Arrange(new Rect(offset, currentLineTop, check, sc.DesiredSize.Height));
                offset += check;
              }
              unsetted.Clear();

              //position suivant
              currentLineTop += maxHeight;
              offset = 0;
              maxHeight = 0;
            }
            // The child that caused the row to close is added after the close, so it opens the
            // next row.
            unsetted.Add(children);
          }
          //dernier
          else
          {
            //si il n'y a pas la place sur la ligne, on valide la ligne
            if ((offset + width) > finalSize.Width)
            {
              //on rempli les branche du dessus
              if (unsetted.Count > 0)
              {
                double toAdd = (finalSize.Width - offset) / unsetted.Count;
                offset = 0;
                foreach (UIElement sc in unsetted)
                {
                  check = (sc.DesiredSize.Width > finalSize.Width) ? finalSize.Width : sc.DesiredSize.Width;
                  check += toAdd;
                  sc.Arrange(new Rect(offset, currentLineTop, check, sc.DesiredSize.Height));
                  offset += check;
                }
              }

              currentLineTop += maxHeight;
              offset = 0;
              maxHeight = 0;
              // A last child that does not fit gets a row of its own across the full width.
              check = finalSize.Width;
            }
            else
            {
              //on rempli les branche du dessus
              if (unsetted.Count > 0)
              {
                // When the last child fits, the pending children keep their natural widths, with
                // no stretching.
                offset = 0;
                foreach (UIElement sc in unsetted)
                {
                  check = (sc.DesiredSize.Width > finalSize.Width) ? finalSize.Width : sc.DesiredSize.Width;
                  sc.Arrange(new Rect(offset, currentLineTop, check, sc.DesiredSize.Height));
                  offset += check;
                }
              }
              // The last child fills the remainder; with pending widths 100 and 120 in a width of
              // 300, it is arranged at 220 with width 80.
              check = finalSize.Width - offset;
            }

            children.Arrange(new Rect(offset, currentLineTop, check, children.DesiredSize.Height));
          }

          // The advance uses the uncapped desired width, so an oversized child pushes offset past
          // the panel width and forces the next child onto a new row.
          offset += children.DesiredSize.Width;
          if (children.DesiredSize.Height > maxHeight)
            maxHeight = children.DesiredSize.Height;
        }
      }
      return finalSize;
    }

    protected override System.Windows.Size MeasureOverride(System.Windows.Size availableSize)
    {
      // Children may use the full available width but have no height limit.
      Size childMeasure = new Size( availableSize.Width, double.PositiveInfinity );
      double offset = 0;
      double currentLineTop = 0;
      double maxHeight = 0;

      if (this.Children.Count > 0)
      {
        UIElement latest = this.Children[this.Children.Count - 1];
        foreach (UIElement children in this.Children)
        {
          if( children == latest && children is FrameworkElement )
          {
            FrameworkElement last = children as FrameworkElement;
            double remaining = availableSize.Width - offset;
            // The last child is measured with the width left on its row only if that exceeds its
            // MinWidth; otherwise it is measured with the full width.
            if( remaining > last.MinWidth )
              childMeasure.Width = remaining;
          }
          children.Measure(childMeasure);
          if ((offset + children.DesiredSize.Width) > availableSize.Width)
          {
            currentLineTop += maxHeight;
            offset = 0;
            maxHeight = 0;
          }
          offset += children.DesiredSize.Width;
          if (children.DesiredSize.Height > maxHeight)
            maxHeight = children.DesiredSize.Height;
        }
        // Adds the height of the last, unclosed row.
        currentLineTop += maxHeight;
      }

      // Each dimension reports the available size unless it is infinite; with infinite width
      // nothing wraps, so offset is then the summed width of all children.
      return new Size() 
      { 
        Width = (double.IsPositiveInfinity(availableSize.Width) ? offset : availableSize.Width), 
        Height = (double.IsPositiveInfinity( availableSize.Height) ? currentLineTop : availableSize.Height)
      };
    }
  }
}
