/*
 * Supplies four shared routed UI commands for closing, maximizing, minimizing and restoring a
 * window, each owned by WindowControl and named after its property. Each getter builds its command
 * on first read and returns that same instance afterwards, so bindings and sources refer to one
 * object.
 */
using System.Text;
using System.Windows;
using QuaneniaSoftware.Windows;
using System.Windows.Input;
using QuaneniaSoftware.Products.Docking;
using QuaneniaSoftware.Windows.Controls.Docking;

namespace QuaneniaSoftware.Windows.Controls.Docking {
    /// <summary>
    /// Display text comes from the string resources once, when the command is first built.
    /// </summary>
    public static class WindowCommands { private static RoutedUICommand closeCommand, maximizeCommand, minimizeCommand, restoreCommand; public static RoutedUICommand Close { get { if (closeCommand == null) {closeCommand = new RoutedUICommand(SR.GetString(SRName.UICommandCloseWindowText), nameof(Close), typeof(WindowControl)); } return closeCommand; } }
        public static RoutedUICommand Maximize {  get {  if (maximizeCommand == null) { maximizeCommand= new RoutedUICommand(SR.GetString(SRName.UICommandMaximizeWindowText), nameof(Maximize),typeof(WindowControl));} return maximizeCommand;} }
        public static RoutedUICommand Minimize { get { if (minimizeCommand== null) {minimizeCommand= new RoutedUICommand(SR.GetString(SRName.UICommandMinimizeWindowText),nameof(Minimize),typeof(WindowControl));} return  minimizeCommand;} }
        /// <summary>
        /// The backing field stays null until this property is first read.
        /// </summary>
        public static RoutedUICommand Restore { get { if (restoreCommand==null) {restoreCommand= new RoutedUICommand(SR.GetString(SRName.UICommandRestoreWindowText), nameof(Restore),typeof(WindowControl));} return restoreCommand;} } }
}
