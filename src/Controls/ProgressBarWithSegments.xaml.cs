/*
 * Declares the four directions in which a segmented progress bar can fill.
 */
namespace SpExec.Controls.Wpf.Common.Controls {
    public enum Direction { LeftToRight, RightToLeft, TopToBottom, BottomToTop }
}
