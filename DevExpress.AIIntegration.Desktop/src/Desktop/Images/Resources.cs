/*
 * Lazily loads the close and search drop-down SVG images from this assembly's embedded resources
 * and caches them. The fields are thread-static, so each thread loads and keeps its own copy on
 * first access, and the null checks need no locking.
 */
using System.ComponentModel;
using DevExpress.Utils.Svg;

namespace DevExpress.AIIntegration.Desktop.Images {
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static class Resources {
        /// <summary>
        /// ThreadStatic applies to all three fields in this declaration.
        /// </summary>
        [System.ThreadStatic]
        static SvgImage closeNormal, closeActive, searchDropDown;

        public static SvgImage CloseNormal {
            get {
                if(closeNormal == null) {
                    closeNormal = SvgImage.FromResources("DevExpress.AIIntegration.Desktop.Images.close_normal.svg", typeof(AIExtensionsContainerDesktop).Assembly);
                }
                return closeNormal;
            }
        }
        public static SvgImage CloseActive {
            get {
                if(closeActive == null) {
                    closeActive = SvgImage.FromResources("DevExpress.AIIntegration.Desktop.Images.close_active.svg", typeof(AIExtensionsContainerDesktop).Assembly);
                }
                return closeActive;
            }
        }
        public static SvgImage SearchDropDown {
            get {
                if(searchDropDown == null) {
                    searchDropDown = SvgImage.FromResources("DevExpress.AIIntegration.Desktop.Images.SearchDropDown.svg", typeof(AIExtensionsContainerDesktop).Assembly);
                }
                return searchDropDown;
            }
        }
    }
}
