/*
 * Answers a remote designer client's questions about custom report controls that arrive as
 * serialized state. Each request rebuilds an XRControl from the bytes and places it in a throwaway
 * XtraReport and band that carry the client's report unit and page settings. The rebuilt control
 * is then used to get selection rules from its designer, to apply one property change and
 * serialize the result back, or to draw its designer brick into an image. Toolbox metadata for
 * custom control types from the solution is built on the first request and cached in this
 * instance. Designer types are cached per control type across calls.
 */
namespace ReportDesignExternalTool.Services {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Versioning;
    using DevExpress.Data.Utils;
    using DevExpress.Drawing;
    using DevExpress.Drawing.Internal;
    using DevExpress.Entity.ProjectModel;
    using DevExpress.Utils.Serializing;
    using DevExpress.Xpo;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.BrickExporters;
    using DevExpress.XtraPrinting.Native;
    using DevExpress.XtraReports;
    using DevExpress.XtraReports.Design;
    using DevExpress.XtraReports.Design.Extensibility;
    using DevExpress.XtraReports.Design.Tool.Services;
    using DevExpress.XtraReports.Design.VSCore;
    using DevExpress.XtraReports.Design.VSCore.CustomControl;
    using DevExpress.XtraReports.Design.VSCore.DataContracts;
    using DevExpress.XtraReports.Design.VSCore.TypeInfoDiscovery;
    using DevExpress.XtraReports.Native;
    using DevExpress.XtraReports.Serialization;
    using DevExpress.XtraReports.UI;

    [SupportedOSPlatform("windows")]
    public class RemoteCustomControlService : ICustomControlService {
        private readonly TypeInfoProviderBase typeProvider;
        private readonly IDesignerClient client;
        private readonly TypesCollector typesCollector;

        /// <summary>
        /// Stays null until the first toolbox request. After that it is reused and never rebuilt by
        /// this class.
        /// </summary>
        private List<CustomControlToolboxInfo> controlToolboxInfos;
        /// <summary>
        /// Maps a control type to its designer type. A null value is stored when the type provider
        /// cannot resolve the designer name, so that lookup is not repeated. Types with no designer
        /// attribute are not stored and are checked again on each call.
        /// </summary>
        private readonly Dictionary<Type, Type> designerTypes = new Dictionary<Type, Type>();

        private static readonly ILog log = LogManager.GetLogger(typeof(RemoteCustomControlService));

        public RemoteCustomControlService(TypeInfoProviderBase typeProvider, IDesignerClient client, TypesCollector typesCollector) {
            this.typeProvider = typeProvider;
            this.client = client;
            this.typesCollector = typesCollector;
        }

        public int GetSelectionRules(ControlStateInfo controlState) {
            log.Info("On GetSelectionRules");
            // The style is applied here so the designer sees the same appearance the client shows.
            // The control is disposed after the rules are read.
            using(var control = this.RestoreControl(controlState, true)) {
                return this.GetSelectionRulesCore(control);
            }
        }
        int GetSelectionRulesCore(XRControl control) {
            try {
                var designer = this.GetDesigner(control);
                if(designer != null) {
                    return designer.GetSelectionRules();
                }
            } catch(Exception e) {
                log.Warn($"Failed to get selection rule from control designer: {e.Message}");
            }
            // A result of -1 means no rules are available, either because the control has no
            // designer or because the designer threw.
            return -1;
        }
        IXRControlDesigner GetDesigner(XRControl control) {
            if(!this.designerTypes.TryGetValue(control.GetType(), out Type designerType)) {
                var attr = TypeDescriptor.GetAttributes(control.GetType())[typeof(XRDesignerAttribute)] as XRDesignerAttribute;
                if(attr == null)
                    return null;
                this.designerTypes[control.GetType()] = designerType = this.typeProvider.GetType(attr.DesignerTypeName);
            }
            if(designerType == null) {
                return null;
            }
            // A new designer is created on each call through a parameterless constructor, which
            // may be non-public. Designers are never shared between controls.
            return (IXRControlDesigner)Activator.CreateInstance(designerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.CreateInstance, null, null, null);
        }

        public byte[] GetUpdatedState(ControlStateInfo controlState, string changedPropertyPath, string value) {
            log.Info("On GetUpdatedState");
            // With applyStyle false, the style values are not copied into the control. The
            // serialized state sent back therefore holds only the control's own properties plus
            // the change.
            using(var control = this.RestoreControl(controlState, false)) {
                this.SetChangedProperty(control, changedPropertyPath, value);
                using(var targetStream = new MemoryStream()) {
                    // The root holds just the control, so the returned bytes describe one control
                    // and no style entry.
                    var root = new RootXmlObject { Controls = { control } };
                    var context = new XRControlStubSerializationContext { RootObject = root };
                    var serializer = new XRControlStubSerializer(context, true);
                    serializer.SerializeRootObject(root, targetStream);
                    return targetStream.ToArray();
                }
            }
        }
        void SetChangedProperty(object obj, string propertyPath, string value) {
            log.Info($"On {nameof(SetChangedProperty)}({propertyPath}, {value})");
            PropertyDescriptor prop = null;
            // The path can point into a nested object. On success, obj is replaced by the object
            // that owns the property, and on failure the control is serialized unchanged.
            if(!CustomControlHelper.TryGetPropertyData(obj, propertyPath, out obj, out prop)) {
                log.Warn($"{nameof(SetChangedProperty)} - can't find property by path '{propertyPath}'");
                return;
            }
            try {
                // The text is converted by the property's TypeConverter. If conversion or
                // assignment fails, the error is logged and the control keeps its old value.
                object updatedValue = prop.Converter.ConvertFromString(value);
                prop.SetValue(obj, updatedValue);
            } catch {
                log.Warn($"{nameof(SetChangedProperty)}: Can't set updated value to the specified property. Path: '{propertyPath}'. Value: '{value}'");
            }
        }

        public byte[] GetBrickImage(ControlStateInfo controlState, int dpi) {
            try {
                using(var control = this.RestoreControl(controlState, true)) {
                    using(PrintingSystemBase printingSystem = new DevExpress.XtraPrinting.PrintingSystemBase()) {
                        // Document units are 1/300 inch, which matches the 300-based bounds the
                        // brick is drawn into below.
                        printingSystem.Graph.PageUnit = DXGraphicsUnit.Document;

                        using(var brick = control.GetDesignerBrick(printingSystem, new XRWriteInfo(printingSystem))) {
                            // A brick type without an exporter attribute has no drawing support
                            // here, so no image is produced.
                            var exporterAttribute = TypeDescriptor.GetAttributes(brick)[typeof(BrickExporterAttribute)] as BrickExporterAttribute;
                            if(exporterAttribute == null) {
                                return null;
                            }
                            // Example: a 100×50 control with Dpi 100 becomes 300×150 at 300 dpi.
                            // For a requested dpi of 96 it becomes 96×48. Ceiling rounds any
                            // fractional pixel up, so the bitmap never clips the brick.
                            var bounds = new RectangleF { Size = control.SizeF };
                            var size = GraphicsUnitConverter.Convert(bounds, control.Dpi, 300).Size;
                            var bounds300 = new RectangleF { Size = size };
                            var newSize = Size.Ceiling(GraphicsUnitConverter.Convert(size, 300, dpi));
                            using(var bitmap = new Bitmap(newSize.Width, newSize.Height, PixelFormat.Format32bppArgb)) {
                                // The requested dpi is stored as the bitmap's resolution, so
                                // consumers know its physical size.
                                bitmap.SetResolution(dpi, dpi);
                                var graphics = Graphics.FromImage(bitmap);
                                // The transparent background keeps areas the brick does not paint
                                // see-through in the returned image.
                                graphics.Clear(Color.Transparent);
                                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                                var igraphics = new GdiGraphics(graphics, printingSystem);
                                VisualBrickHelper.DrawBrick(brick, igraphics, bounds300);

                                return DXImageHelper.GetImageBytes(SystemDrawingConverter.WrapImage(bitmap));
                            }
                        }
                    }
                }
            } catch(Exception e) {
                // Any failure while restoring or drawing is logged, and null is returned instead
                // of an exception.
                log.Error("GetBrickImage: Unable to draw custom control: " + e.Message);
                return null;
            }
        }

        public CustomControlToolboxInfo[] GetCustomControlToolboxInfos() {
            log.Info("On GetCustomControlToolboxInfos");
            // After the first call, the cached list is returned as a new array, so callers cannot
            // change the cache.
            if(this.controlToolboxInfos != null) {
                return this.controlToolboxInfos.ToArray();
            }
            ISolutionTypesProvider provider = this.typesCollector.GetSolutionTypesProvider();
            var filter = TypesCollector.GetFilterPredicate();
            // Candidate types come from the solution's types provider and are narrowed by the
            // collector's filter before any metadata is read.
            var toolboxTypes = VSCustomItemLoader.GetCustomControlTypes(provider).Where(x => filter(x)).ToList();
            this.controlToolboxInfos = new List<CustomControlToolboxInfo>();
            for(int i = 0; i < toolboxTypes.Count; i++) {
                try {
                    CustomControlToolboxInfo toolboxInfo = this.GetControlTypeInfo(toolboxTypes[i]);
                    // Types that can be assigned to XtraReport or Band are skipped, keeping
                    // reports and bands out of the toolbox. A failure for one type is logged and
                    // the loop moves on to the next type.
                    if(typeof(XtraReport).IsAssignableFrom(toolboxTypes[i]) || typeof(Band).IsAssignableFrom(toolboxTypes[i])) {
                        continue;
                    }
                    if(toolboxInfo != null)
                        this.controlToolboxInfos.Add(toolboxInfo);
                } catch(Exception e) {
                    log.Error($"{nameof(GetCustomControlToolboxInfos)}: {e}");
                }
            }
            log.Info($"On {nameof(GetCustomControlToolboxInfos)}: {this.controlToolboxInfos.Count} custom contols found.");
            return this.controlToolboxInfos.ToArray();
        }

        /// <summary>
        /// DisplayName falls back to the type's short name when the attribute is missing or empty.
        /// Company is always null. Bitmap is null when the type has no toolbox bitmap or reading it
        /// fails.
        /// </summary>
        CustomControlToolboxInfo GetControlTypeInfo(Type type) {
            if(type == null) {
                return null;
            }
            var displayNameAttribute = TypeDescriptor.GetAttributes(type)[typeof(DisplayNameAttribute)] as DisplayNameAttribute;
            var description = TypeDescriptor.GetAttributes(type)[typeof(DescriptionAttribute)] as DescriptionAttribute;
            return new CustomControlToolboxInfo() {
                TypeName = type.FullName,
                Company = null,
                Description = description?.Description,
                DisplayName = string.IsNullOrEmpty(displayNameAttribute?.DisplayName) ? type.Name : displayNameAttribute.DisplayName,
                Bitmap = this.GetToolboxBitmapBytes(type)
            };
        }

        byte[] GetToolboxBitmapBytes(Type type) {
            try {
                // The toolbox image is encoded as PNG. Any failure is logged and yields null, so
                // that type still appears without an icon.
                var attrib = TypeDescriptor.GetAttributes(type)[typeof(ToolboxBitmapAttribute)] as ToolboxBitmapAttribute;
                if(attrib != null) {
                    Image bitmap = attrib.GetImage(type);
                    using(var stream = new MemoryStream()) {
                        bitmap.Save(stream, ImageFormat.Png);
                        return stream.ToArray();
                    }
                }
            } catch(Exception e) {
                log.Error($"{nameof(GetToolboxBitmapBytes)} ({type.FullName}): {e}");
            }
            return null;
        }

        XRControl RestoreControl(ControlStateInfo controlState, bool applyStyle) {
            // The throwaway report gives the control the client's measurement unit and page
            // settings, which sizing and drawing depend on.
            var reportFake = new XtraReport { ReportUnit = controlState.ReportUnit };
            var pageSettingsBase = reportFake.PrintingSystem.PageSettings;
            using(var stream = new MemoryStream(controlState.PageSettings)) {
                pageSettingsBase.RestoreFromStream(stream);
                ((IReport)reportFake).UpdatePageSettings(pageSettingsBase.Data, new PrinterSettingsUsing(false, false));
            }
            // Adding the band to the report and the control to the band ties the control to a
            // report before it is used.
            var bandKind = GetActualBandKind(controlState.Owner);
            var curBand = XtraReportBase.CreateBand(bandKind);
            var control = RestoreControlCore(controlState.ControlState, applyStyle);
            curBand.Controls.Add(control);
            reportFake.Bands.Add(curBand);
            return control;
        }

        /// <summary>
        /// Null and SubBand both map to Detail, so SubBand gives Detail and PageHeader stays
        /// PageHeader.
        /// </summary>
        static BandKind GetActualBandKind(BandKind? owner) {
            if(!owner.HasValue || owner.Value == BandKind.SubBand) {
                return BandKind.Detail;
            }
            return owner.Value;
        }
        static XRControl RestoreControlCore(byte[] state, bool applyStyle) {
            using(var stream = new MemoryStream(state)) {
                var root = new RootXmlObject();
                var context = new XRControlStubSerializationContext { RootObject = root };
                var serializer = new XRControlStubSerializer(context, true);
                serializer.DeserializeObject(root, stream, string.Empty);
                // The deserialized root is expected to hold the control at index 0 and, when a
                // style is applied, an XRControlStyle at index 1. StyleProperty.All copies every
                // style property into the control's InnerStyle.
                var control = (XRControl)root.Controls[0];
                if(applyStyle) {
                    var style = (XRControlStyle)root.Controls[1];
                    StyleProperty flags = StyleProperty.All;
                    style.ApplyProperties(control.InnerStyle, ref flags);
                }
                return (XRControl)root.Controls[0];
            }
        }
    }
}
