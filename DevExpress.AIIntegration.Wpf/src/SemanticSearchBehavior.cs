/*
 * Runs AI semantic search for a GridControl and gives the grid a per-row filter and ordering.
 * Changes to the search string, collection name, embedding generator or result count start
 * UpdateScoreTableAsync. That method queries a vector search service and rebuilds two key-indexed
 * tables of scores and sort indices. Changes to the threshold, filter mode, key field or search
 * mode only re-run the grid search over the current tables. The grid source calls back through
 * ISemanticSearchService.Pass and IsAbove, which map each row to a key with GetKey and look it up;
 * a version counter discards results of superseded queries.
 */
namespace DevExpress.AIIntegration.Wpf {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using DevExpress.AIIntegration.SemanticSearch;
    using DevExpress.AIIntegration.Wpf.Internal;
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Utils.Controls;
    using DevExpress.Xpf.Grid;

    public class SemanticSearchBehavior : AIBehavior, ISemanticSearchService {
        /// <summary>
        /// The wrapper below has only a getter, so this value changes only through SetValue on the
        /// property; each change starts a new query.
        /// </summary>
        internal static readonly DependencyProperty SearchStringProperty;

        public static readonly DependencyProperty ScoreThresholdProperty;
        public static readonly DependencyProperty SearchResultCountProperty;
        public static readonly DependencyProperty SearchModeProperty;
        public static readonly DependencyProperty VectorCollectionNameProperty;
        public static readonly DependencyProperty DataSourceKeyFieldProperty;
        public static readonly DependencyProperty AllowChangeSearchModeProperty;
        public static readonly DependencyProperty EmbeddingGeneratorNameProperty;

        public static readonly DependencyProperty ScoreThresholdFilterProperty;

        static SemanticSearchBehavior() {
            DependencyPropertyRegistrator<SemanticSearchBehavior>.New()
                .Register(nameof(SearchString), out SearchStringProperty, null, behavior => behavior.OnSearchStringChanged())
                .Register(nameof(ScoreThreshold), out ScoreThresholdProperty, 0.0, behavior => behavior.OnScoreThresholdChanged())
                .Register(nameof(SearchResultCount), out SearchResultCountProperty, 10, behavior => behavior.OnNumberOfItemsChanged(), (behavior, newValue) => behavior.NumberOfItemsCoerce(newValue))
                .Register(nameof(SearchMode), out SearchModeProperty, ControlSearchMode.Standard, behavior => behavior.OnModeChanged())
                .Register(nameof(VectorCollectionName), out VectorCollectionNameProperty, string.Empty, behavior => behavior.OnVectorCollectionNameChanged())
                .Register(nameof(DataSourceKeyField), out DataSourceKeyFieldProperty, string.Empty, behavior => behavior.OnDataKeyFieldChanged())
                .Register(nameof(AllowChangeSearchMode), out AllowChangeSearchModeProperty, true)
                .Register(nameof(EmbeddingGeneratorName), out EmbeddingGeneratorNameProperty, string.Empty, behavior => behavior.OnEmbeddingGeneratorNameChanged())
                .Register(nameof(ScoreThresholdFilter), out ScoreThresholdFilterProperty, ScoreThresholdFilter.Off, behavior => behavior.OnScoreThresholdFilterChanged())
            ;
            RegisterBehaviorSource<GridControl, SemanticSearchBehavior>(g => new GridControlSemanticSearchBehaviorSource(g));
        }

        /// <summary>
        /// Record key to score from the last completed query; null while a query is pending or when
        /// the search string is empty, so GetScore then returns null for every item.
        /// </summary>
        Dictionary<object, double?> scoreTable = new Dictionary<object, double?>();
        /// <summary>
        /// Record key to sort index, cleared and rebuilt together with scoreTable; when it is null,
        /// GetSortIndex returns -1.
        /// </summary>
        Dictionary<object, int> sortIndexTable = new Dictionary<object, int>();
        /// <summary>
        /// Incremented at the start of each query; a query whose captured version no longer matches
        /// after its await drops its results.
        /// </summary>
        int searchVersion;

        void OnSearchStringChanged() {
            UpdateScoreTableAsync();
        }
        void OnScoreThresholdChanged() {
            // Threshold, key field and filter mode reuse the existing tables; only the grid search
            // is re-run. Only a search mode change passes true.
            behaviorSource?.DoSearch(false);
        }
        void OnNumberOfItemsChanged() {
            UpdateScoreTableAsync();
        }
        int NumberOfItemsCoerce(int newValue) {
            // Keeps the count at least 1: for example 0 or -5 becomes 1 before the change callback
            // queries with it.
            return newValue < 1 ? 1 : newValue;
        }
        void OnModeChanged() {
            behaviorSource?.DoSearch(true);
        }
        void OnVectorCollectionNameChanged() {
            UpdateScoreTableAsync();
        }
        void OnDataKeyFieldChanged() {
            behaviorSource?.DoSearch(false);
        }
        void OnEmbeddingGeneratorNameChanged() {
            UpdateScoreTableAsync();
        }
        void OnScoreThresholdFilterChanged() {
            behaviorSource?.DoSearch(false);
        }

        public string EmbeddingGeneratorName {
            get { return (string)GetValue(EmbeddingGeneratorNameProperty); }
            set { SetValue(EmbeddingGeneratorNameProperty, value); }
        }
        public string VectorCollectionName {
            get { return (string)GetValue(VectorCollectionNameProperty); }
            set { SetValue(VectorCollectionNameProperty, value); }
        }
        public string DataSourceKeyField {
            get { return (string)GetValue(DataSourceKeyFieldProperty); }
            set { SetValue(DataSourceKeyFieldProperty, value); }
        }
        public ControlSearchMode SearchMode {
            get { return (ControlSearchMode)GetValue(SearchModeProperty); }
            set { SetValue(SearchModeProperty, value); }
        }
        public ScoreThresholdFilter ScoreThresholdFilter {
            get { return (ScoreThresholdFilter)GetValue(ScoreThresholdFilterProperty); }
            set { SetValue(ScoreThresholdFilterProperty, value); }
        }
        public double ScoreThreshold {
            get { return (double)GetValue(ScoreThresholdProperty); }
            set { SetValue(ScoreThresholdProperty, value); }
        }
        public int SearchResultCount {
            get { return (int)GetValue(SearchResultCountProperty); }
            set { SetValue(SearchResultCountProperty, value); }
        }
        public bool AllowChangeSearchMode {
            get { return (bool)GetValue(AllowChangeSearchModeProperty); }
            set { SetValue(AllowChangeSearchModeProperty, value); }
        }

        string SearchString {
            get { return (string)this.GetValue(SearchStringProperty); }
        }

        ISemanticSearchBehaviorSource? behaviorSource;
        Type? recordKeyType;

        protected override void OnAttached() {
            base.OnAttached();
            // The factory registered for the attached control's type supplies the source; Pass and
            // IsAbove reach this behavior through the service handed to it here.
            behaviorSource = (ISemanticSearchBehaviorSource)CreateBehaviorSource(AssociatedObject, this);
            behaviorSource.SetSemanticSearchService(this);
            behaviorSource.Subscribe(this);
        }
        protected override void OnDetaching() {
            // Clearing the reference turns the null-conditional calls of a query still in flight
            // into no-ops after detaching.
            behaviorSource?.Unsubscribe(this);
            behaviorSource = null;
            base.OnDetaching();
        }

        /// <summary>
        /// Above keeps items whose score is at least the threshold, Below keeps items at most the
        /// threshold, and Off keeps all items. With threshold 0.5, a score of 0.7 passes Above and
        /// fails Below; an item missing from the table has a null score and fails both.
        /// </summary>
        bool ISemanticSearchService.Pass(object item) {
            switch(this.ScoreThresholdFilter) {
                case ScoreThresholdFilter.Above: {
                        var score = GetScore(item);
                        return score >= ScoreThreshold && score != null;
                    }
                case ScoreThresholdFilter.Below: {
                        var score = GetScore(item);
                        return score <= ScoreThreshold && score != null;
                    }
                default: {
                        return true;
                    }
            };
        }

        bool ISemanticSearchService.IsAbove(object item1, object item2) {
            // Items not found get -1, so they rank above every item found by the search. For
            // example, a missing item against one with index 3 gives -1 < 3, which is true.
            return GetSortIndex(item1) < GetSortIndex(item2);
        }
        double? GetScore(object item) {
            if(scoreTable == null)
                return null;
            object? key = GetKey(item);
            if(key == null)
                return null;
            double? score;
            return scoreTable.TryGetValue(key, out score) ? score : null;
        }
        /// <summary>
        /// With no key field the item itself is the key; otherwise reflection reads the named
        /// public property, and an unknown property or a null item gives null. The value is then
        /// converted to the service's record key type so it matches the boxed dictionary keys. For
        /// example, an int 5 against a long key type becomes 5L, because a boxed int never equals a
        /// boxed long. Before the first successful query recordKeyType is null and the raw value is
        /// used.
        /// </summary>
        object GetKey(object item) {
            var keyFieldValue = string.IsNullOrEmpty(DataSourceKeyField)
                ? item
                : item?.GetType().GetProperty(DataSourceKeyField)?.GetValue(item);
            if(recordKeyType is null)
                return keyFieldValue;
            if(recordKeyType == typeof(string))
                return keyFieldValue?.ToString();
            return Convert.ChangeType(keyFieldValue, recordKeyType);
        }
        int GetSortIndex(object item) {
            if(sortIndexTable == null)
                return -1;
            var key = GetKey(item);
            if(key == null)
                return -1;
            int sortIndex;
            return sortIndexTable.TryGetValue(key, out sortIndex) ? sortIndex : -1;
        }
        /// <summary>
        /// It is async void and started from property change callbacks, so nothing awaits it;
        /// overlapping calls are resolved by the version check.
        /// </summary>
        async void UpdateScoreTableAsync() {
            int version = ++searchVersion;
            // The tables are cleared before the query, so a grid search during the wait sees no
            // scores.
            this.scoreTable = null;
            this.sortIndexTable = null;
            // With an empty search string the tables stay null and the grid is re-searched at
            // once, without contacting a service.
            if (string.IsNullOrEmpty(SearchString)) {
                behaviorSource?.DoSearch(false);
                return;
            }
            behaviorSource?.ShowProgressIndicator();
            try {
                IVectorSearchService service = AIExtensionsContainerDesktop.Default.GetVectorSearchService(VectorCollectionName, EmbeddingGeneratorName);
                // Returning here runs the finally block but skips the DoSearch call after it, so
                // the tables stay null and the grid is not re-searched.
                if(service == null)
                    return;
                // ConfigureAwait(true) resumes on the captured context, so the field writes and
                // source calls below run where the awaiting call started.
                var searchResults = await service.Find(SearchString, SearchResultCount).ConfigureAwait(true);
                // A newer search has started; its results take precedence.
                if(version != searchVersion)
                    return;
                // ToDictionary throws on a duplicate key; the catch below then leaves both tables
                // null.
                scoreTable = searchResults.ToDictionary(r => r.Key, r => r.Score);
                sortIndexTable = searchResults.ToDictionary(r => r.Key, r => r.SortIndex);
                recordKeyType = service.RecordKeyType;
            }
            catch {
                // ignore search service exceptions, since semantic search is optional
            }
            finally {
                // The finally block also runs on the stale-version and missing-service returns.
                behaviorSource?.HideProgressIndicator();
            }
            // This is reached only after a successful query or a caught exception.
            behaviorSource?.DoSearch(false);
        }
    }
}
