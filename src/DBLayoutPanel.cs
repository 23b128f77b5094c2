using System.ComponentModel;
using System.Windows.Forms;

namespace Hoot
{
// Using this class improves the panel drawing choppiness.

public class DBLayoutPanel : TableLayoutPanel
{
 /// <summary>
 /// Constructor for code creation 
 /// Sets the double buffering flags
 /// </summary>
 public DBLayoutPanel()
 {
  // AllPaintingInWmPaint skips the separate background erase and OptimizedDoubleBuffer draws
  // off-screen, so added rows repaint without flicker.
  this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
 }

 public DBLayoutPanel(IContainer container)
 {
  ///
  /// Required for Windows.Forms Class Composition Designer support
  ///
  container.Add(this);

  //
  // Sets the double buffering flags
  //
  this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
 }
}
}
