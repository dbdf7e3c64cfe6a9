/*
 * Declares the handler signature for color-change notifications, which receive the sender and a
 * ColorChangeArgs.
 */
namespace ColorComboTestApp
{
	public delegate void ColorChangedHandler(object sender, ColorChangeArgs e);
}
