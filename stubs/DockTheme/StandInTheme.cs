// Stand-in for a DockPanelSuite theme package (the themes of DockPanelSuite 3.1.1 are not served by
// any registry, and the library shows no docked content without a theme): a theme made of the
// library's own default parts, taken from a new DockPanel's default theme. The default auto-hide
// strip fills the whole panel and, under Mono, hides the docked windows below it; the program
// auto-hides nothing, so the strip is kept hidden.
using WeifenLuo.WinFormsUI.Docking;

namespace DockTheme
{
    public class StandInTheme : ThemeBase
    {
        public StandInTheme()
        {
            ThemeBase defaults;
            using (var panel = new DockPanel()) defaults = panel.Theme;

            Skin = defaults.Skin;
            ColorPalette = defaults.ColorPalette;
            ImageService = defaults.ImageService;
            PaintingService = defaults.PaintingService;

            var from = defaults.Extender;
            Extender.AutoHideStripFactory = new HiddenAutoHideStripFactory(from.AutoHideStripFactory);
            Extender.AutoHideWindowFactory = from.AutoHideWindowFactory;
            Extender.DockIndicatorFactory = from.DockIndicatorFactory;
            Extender.DockOutlineFactory = from.DockOutlineFactory;
            Extender.DockPaneCaptionFactory = from.DockPaneCaptionFactory;
            Extender.DockPaneFactory = from.DockPaneFactory;
            Extender.DockPaneSplitterControlFactory = from.DockPaneSplitterControlFactory;
            Extender.DockPaneStripFactory = from.DockPaneStripFactory;
            Extender.DockWindowFactory = from.DockWindowFactory;
            Extender.FloatWindowFactory = from.FloatWindowFactory;
            Extender.PaneIndicatorFactory = from.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = from.PanelIndicatorFactory;
            Extender.WindowSplitterControlFactory = from.WindowSplitterControlFactory;
        }
    }

    public class HiddenAutoHideStripFactory : DockPanelExtender.IAutoHideStripFactory
    {
        private readonly DockPanelExtender.IAutoHideStripFactory _factory;

        public HiddenAutoHideStripFactory(DockPanelExtender.IAutoHideStripFactory factory) { _factory = factory; }

        public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
        {
            var strip = _factory.CreateAutoHideStrip(panel);
            strip.VisibleChanged += (s, e) => { if (strip.Visible) strip.Visible = false; };
            strip.Visible = false;
            return strip;
        }
    }
}
