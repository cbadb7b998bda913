/*
 * Reports a fixed client version through IOperationContextService, building a new Version object
 * on each read.
 */
using System;
using DevExpress.Utils;
using DevExpress.Entity.Core;
using DevExpress.DataAccess.Native;
using DevExpress.XtraReports.Service.Native.Services;

namespace DevExpress.XtraReports.Design.Tool.ReportService {   
    class DesignerOperationContextService :IOperationContextService {
        public Version ClientVersion => new Version("26.1.3.0");
    }
}
