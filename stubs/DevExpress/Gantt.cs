// Stand-in for DevExpress.XtraGantt (not the real suite). The Gantt control is the tree list (its tasks are the
// rows of its DataSource, nested by the key and parent fields of TreeListMappings) plus the settings of a chart
// that is not drawn: which fields hold a task's dates, its dependencies (DependencySource, written by
// SetDependency and RemoveDependency), the working week, exceptions and the time ruler's unit. No bar is drawn,
// dragged or hit, so the task and custom-draw events are not raised and CalcHitInfo finds nothing in the chart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraGantt
{
    public enum DependencyType { FinishToStart, StartToStart, FinishToFinish, StartToFinish }
    public enum GanttTimescaleUnit { Hour, Day, Week, Month, Quarter, Year }
    public enum CriticalPathHighlightMode { None, Single, Multiple }
    public enum TimelinePosition { None, Top, Bottom }
    public enum ChangeType { Add, Modify, Delete }

    /// <summary>A task of the Gantt control.</summary>
    public class GanttControlNode : TreeListNode
    {
        internal GanttControlNode(TreeList tree, int id, TreeListNode parent) : base(tree, id, parent) { }
    }

    public class GanttTreeListMappings
    {
        readonly GanttControl myOwner;
        internal GanttTreeListMappings(GanttControl owner) { myOwner = owner; }
        public string KeyFieldName { get { return myOwner.KeyFieldName; } set { myOwner.KeyFieldName = value; } }
        public string ParentFieldName { get { return myOwner.ParentFieldName; } set { myOwner.ParentFieldName = value; } }
        public TreeListColumn HierarchyColumn { get; set; }
    }
    public class GanttChartMappings
    {
        public string TextFieldName { get; set; }
        public string StartDateFieldName { get; set; }
        public string FinishDateFieldName { get; set; }
        public string ProgressFieldName { get; set; }
        public string BaselineStartDateFieldName { get; set; }
        public string BaselineFinishDateFieldName { get; set; }
        public string VisibleInTimelineFieldName { get; set; }
        public string ConstraintTypeFieldName { get; set; }
        public string ConstraintDateFieldName { get; set; }
    }
    public class GanttDependencyMappings
    {
        public string PredecessorFieldName { get; set; }
        public string SuccessorFieldName { get; set; }
        public string TypeFieldName { get; set; }
        public string LagFieldName { get; set; }
    }

    public class GanttControlOptionsBehavior : TreeListOptionsBehavior { public DevExpress.XtraGantt.Options.ScheduleMode ScheduleMode { get; set; } }
    public class GanttControlOptionsCustomization : TreeListOptionsCustomization
    {
        public DefaultBoolean AllowModifyTasks { get; set; }
        public DefaultBoolean AllowModifyProgress { get; set; }
        public DefaultBoolean AllowModifyDependencies { get; set; }
    }
    public class GanttControlOptionsView : TreeListOptionsView { public CriticalPathHighlightMode CriticalPathHighlightMode { get; set; } }
    public class GanttControlAppearanceCollection : TreeListAppearanceCollection
    {
        public AppearanceObject CriticalPathTask { get; } = new AppearanceObject();
        public AppearanceObject CriticalPathDependency { get; } = new AppearanceObject();
    }
    public class GanttControlOptionsTimeline { public TimelinePosition TimelinePosition { get; set; } }
    public class GanttControlOptionsTimeRuler
    {
        public GanttTimescaleUnit Unit { get; set; } = GanttTimescaleUnit.Day;
        public GanttTimescaleUnit MinUnit { get; set; } = GanttTimescaleUnit.Hour;
        public GanttTimescaleUnit MaxUnit { get; set; } = GanttTimescaleUnit.Year;
        public int Count { get; set; } = 1;
    }

    /// <summary>A working day: the hours worked in it (none for a day off).</summary>
    public class WorkDayOfWeek
    {
        public WorkDayOfWeek(DayOfWeek day, params DevExpress.XtraGantt.Scheduling.WorkTime[] times) : this(day, (IEnumerable<DevExpress.XtraGantt.Scheduling.WorkTime>)times) { }
        public WorkDayOfWeek(DayOfWeek day, IEnumerable<DevExpress.XtraGantt.Scheduling.WorkTime> times) { DayOfWeek = day; WorkTimes = new List<DevExpress.XtraGantt.Scheduling.WorkTime>(times ?? new DevExpress.XtraGantt.Scheduling.WorkTime[0]); }
        public DayOfWeek DayOfWeek { get; }
        public List<DevExpress.XtraGantt.Scheduling.WorkTime> WorkTimes { get; }
        public bool IsWorkDay { get { return WorkTimes.Count > 0; } }
    }
    /// <summary>The working week: one entry a day; a day added again replaces the one before.</summary>
    public class GanttWorkWeek : IEnumerable<WorkDayOfWeek>
    {
        readonly Dictionary<DayOfWeek, WorkDayOfWeek> myDays = new Dictionary<DayOfWeek, WorkDayOfWeek>();
        public void Add(WorkDayOfWeek day) { myDays[day.DayOfWeek] = day; }
        public void AddNonWorkDay(DayOfWeek day) { myDays[day] = new WorkDayOfWeek(day); }
        public WorkDayOfWeek this[DayOfWeek day] { get { WorkDayOfWeek d; return myDays.TryGetValue(day, out d) ? d : null; } }
        public IEnumerator<WorkDayOfWeek> GetEnumerator() { return myDays.Values.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class CustomDrawTaskEventArgs : EventArgs
    {
        public CustomDrawTaskEventArgs(GanttControlNode node) { Node = node; }
        public GanttControlNode Node { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public delegate void CustomDrawTaskEventHandler(object sender, CustomDrawTaskEventArgs e);
    public class ProcessedNodeEventArgs : EventArgs
    {
        public ProcessedNodeEventArgs(GanttControlNode node) { ProcessedNode = node; }
        public GanttControlNode ProcessedNode { get; }
    }
    public delegate void ProcessedNodeEventHandler(object sender, ProcessedNodeEventArgs e);
    public class TaskDependencyModificationEventArgs : CancelEventArgs
    {
        public TaskDependencyModificationEventArgs(ChangeType changeType, GanttControlNode predecessor, GanttControlNode successor) { ChangeType = changeType; PredecessorNode = predecessor; SuccessorNode = successor; }
        public ChangeType ChangeType { get; }
        public GanttControlNode PredecessorNode { get; }
        public GanttControlNode SuccessorNode { get; }
    }
    public delegate void TaskDependencyModificationEventHandler(object sender, TaskDependencyModificationEventArgs e);

    public class GanttChartHitTest { public object ItemInfo { get; internal set; } }
    public class GanttControlHitInfo
    {
        public bool InChart { get; internal set; }
        public GanttChartHitTest ChartHitTest { get; } = new GanttChartHitTest();
    }

    /// <summary>The Gantt control: a tree list of tasks with the settings of its chart.</summary>
    public class GanttControl : TreeList
    {
        public GanttControl() { TreeListMappings = new GanttTreeListMappings(this); }
        protected override TreeListOptionsView CreateOptionsView() { return new GanttControlOptionsView(); }
        protected override TreeListOptionsBehavior CreateOptionsBehavior() { return new GanttControlOptionsBehavior(); }
        protected override TreeListOptionsCustomization CreateOptionsCustomization() { return new GanttControlOptionsCustomization(); }
        protected override TreeListAppearanceCollection CreateAppearance() { return new GanttControlAppearanceCollection(); }
        protected override TreeListNode CreateNode(int id, TreeListNode parent) { return new GanttControlNode(this, id, parent); }
        public new GanttControlOptionsView OptionsView { get { return (GanttControlOptionsView)base.OptionsView; } }
        public new GanttControlOptionsBehavior OptionsBehavior { get { return (GanttControlOptionsBehavior)base.OptionsBehavior; } }
        public new GanttControlOptionsCustomization OptionsCustomization { get { return (GanttControlOptionsCustomization)base.OptionsCustomization; } }
        public new GanttControlAppearanceCollection Appearance { get { return (GanttControlAppearanceCollection)base.Appearance; } }
        public GanttTreeListMappings TreeListMappings { get; }
        public GanttChartMappings ChartMappings { get; } = new GanttChartMappings();
        public GanttDependencyMappings DependencyMappings { get; } = new GanttDependencyMappings();
        public GanttControlOptionsTimeline OptionsTimeline { get; } = new GanttControlOptionsTimeline();
        public GanttControlOptionsTimeRuler OptionsMainTimeRuler { get; } = new GanttControlOptionsTimeRuler();
        public GanttWorkWeek WorkWeek { get; } = new GanttWorkWeek();
        public List<DevExpress.XtraGantt.Exceptions.ExceptionRule> Exceptions { get; } = new List<DevExpress.XtraGantt.Exceptions.ExceptionRule>();
        public object DependencySource { get; set; }
        public int SplitterPosition { get; set; }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        /// <summary>The date the chart was last scrolled to.</summary>
        public DateTime ChartStartDate { get; private set; }
        public void ScrollChartToDate(DateTime date) { ChartStartDate = date; }
        /// <summary>A finer unit of the time ruler, down to MinUnit.</summary>
        public void ZoomIn() { if (OptionsMainTimeRuler.Unit > OptionsMainTimeRuler.MinUnit) OptionsMainTimeRuler.Unit--; }
        /// <summary>A coarser unit of the time ruler, up to MaxUnit.</summary>
        public void ZoomOut() { if (OptionsMainTimeRuler.Unit < OptionsMainTimeRuler.MaxUnit) OptionsMainTimeRuler.Unit++; }
        /// <summary>The chart is not drawn: no point is on a bar or an arrow.</summary>
        public new GanttControlHitInfo CalcHitInfo(Point point) { return new GanttControlHitInfo(); }

        /// <summary>Not raised: no bar is drawn, dragged or linked by the mouse here.</summary>
        public event CustomDrawTaskEventHandler CustomDrawTask;
        public event ProcessedNodeEventHandler TaskMoved;
        public event ProcessedNodeEventHandler TaskFinishDateModified;
        public event ProcessedNodeEventHandler TaskProgressModified;
        public event EventHandler TaskDependencyModified;
        public event TaskDependencyModificationEventHandler TaskDependencyModificationCompleted;
        public event CancelEventHandler TimelinePopupMenuShowing;

        object KeyOf(TreeListNode node) { var row = GetDataRecordByNode(node); return row == null ? null : DevExpress.XtraEditors.DataListHelper.GetValue(row, KeyFieldName); }
        IList DependencyRows() { return DependencySource == null ? null : DevExpress.XtraEditors.DataListHelper.Rows(DependencySource); }

        /// <summary>Adds to DependencySource a dependency of the successor on the predecessor, with its kind and lag.</summary>
        public void SetDependency(GanttControlNode predecessor, GanttControlNode successor, DependencyType type, TimeSpan lag)
        {
            var rows = DependencyRows();
            if (rows == null || predecessor == null || successor == null) throw new InvalidOperationException("The Gantt control has no DependencySource to hold the dependency.");
            object item;
            if (rows is IBindingList bl && bl.AllowNew) item = bl.AddNew();
            else
            {
                var itemType = System.Windows.Forms.ListBindingHelper.GetListItemType(DependencySource);
                item = Activator.CreateInstance(itemType);
                rows.Add(item);
            }
            var m = DependencyMappings;
            DevExpress.XtraEditors.DataListHelper.SetValue(item, m.PredecessorFieldName, KeyOf(predecessor));
            DevExpress.XtraEditors.DataListHelper.SetValue(item, m.SuccessorFieldName, KeyOf(successor));
            DevExpress.XtraEditors.DataListHelper.SetValue(item, m.TypeFieldName, type);
            DevExpress.XtraEditors.DataListHelper.SetValue(item, m.LagFieldName, lag);
            if (item is IEditableObject e) e.EndEdit();
        }
        /// <summary>Removes from DependencySource the dependencies of the successor on the predecessor.</summary>
        public void RemoveDependency(GanttControlNode predecessor, GanttControlNode successor)
        {
            var rows = DependencyRows();
            if (rows == null) return;
            string p = Convert.ToString(KeyOf(predecessor)), s = Convert.ToString(KeyOf(successor));
            var m = DependencyMappings;
            for (int i = rows.Count - 1; i >= 0; i--)
                if (Convert.ToString(DevExpress.XtraEditors.DataListHelper.GetValue(rows[i], m.PredecessorFieldName)) == p
                    && Convert.ToString(DevExpress.XtraEditors.DataListHelper.GetValue(rows[i], m.SuccessorFieldName)) == s)
                {
                    if (rows[i] is System.Data.DataRowView drv) drv.Delete(); else rows.RemoveAt(i);
                }
        }
    }
}

namespace DevExpress.XtraGantt.Options
{
    public enum ScheduleMode { Auto, Manual }
}

namespace DevExpress.XtraGantt.Scheduling
{
    /// <summary>Hours worked in a day, from Start to End (time of day).</summary>
    public class WorkTime
    {
        public WorkTime(TimeSpan start, TimeSpan end) { Start = start; End = end; }
        public TimeSpan Start { get; }
        public TimeSpan End { get; }
    }
}

namespace DevExpress.XtraGantt.Exceptions
{
    public abstract class ExceptionRule
    {
        public DateTime StartDate { get; set; }
        public int Occurrences { get; set; } = 1;
    }
    /// <summary>Days off from StartDate, Occurrences days in a row.</summary>
    public class DailyExceptionRule : ExceptionRule { }
}

namespace DevExpress.XtraGantt.Chart.Item.Dependency
{
    public class GanttTaskDependency
    {
        public DevExpress.XtraGantt.GanttControlNode Predecessor { get; internal set; }
        public DevExpress.XtraGantt.GanttControlNode Successor { get; internal set; }
    }
    /// <summary>A dependency arrow of the chart (the chart is not drawn, so none is hit).</summary>
    public class GanttTaskDependencyInfo { public GanttTaskDependency Dependency { get; internal set; } }
}

namespace DevExpress.XtraGantt.Model { static class NamespaceMarker { } }
namespace DevExpress.XtraGantt.Services { static class NamespaceMarker { } }
namespace DevExpress.XtraGantt.Localization { static class NamespaceMarker { } }
