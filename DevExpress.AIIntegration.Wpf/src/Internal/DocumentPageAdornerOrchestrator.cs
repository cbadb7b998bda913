/*
 * Keeps an adorner over each realized page item of a document viewer whose data item passes a
 * condition. Adorners are added to and removed from the items control's adorner layer. A full
 * refresh runs on Loaded and whenever the outer generator reports ContainersGenerated, and it
 * removes adorners whose containers are no longer realized. Single items are re-evaluated when
 * their data raises PropertyChanged or when RefreshAdornerForItem is called. The adorners map and
 * the subscribed set hold the shared state, and Dispose unhooks every handler and removes every
 * adorner.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using DevExpress.Xpf.DocumentViewer;

namespace DevExpress.AIIntegration.Wpf.Internal {
    /// <summary>
    /// Manages adorners for document page controls based on a data-driven condition.
    /// Handles subscription to data item changes and cleanup of orphaned adorners.
    /// </summary>
    public class DocumentPageAdornerOrchestrator : IDisposable {
        /// <summary>
        /// Keyed by the page item container, not by its data item, so a regenerated container
        /// counts as a new entry.
        /// </summary>
        private readonly Dictionary<DependencyObject, AdornerContainer> adorners = [];
        private readonly DocumentViewerItemsControl itemsControl;
        private readonly Func<object, bool> condition;
        private readonly Func<FrameworkElement?> factory;
        /// <summary>
        /// Data items whose PropertyChanged is hooked; the set makes sure each item is hooked only
        /// once. It is emptied only by Dispose.
        /// </summary>
        private readonly HashSet<object> subscribed = [];
        private bool isDisposed;

        /// <param name="itemsControl">The items control for document pages in the document viewer.</param>
        /// <param name="condition">Evaluated per data item to determine whether the adorner should be shown.</param>
        /// <param name="factory">Creates a fresh adorner element for each matching page control item.</param>
        public DocumentPageAdornerOrchestrator(
            DocumentViewerItemsControl itemsControl,
            Func<object, bool> condition,
            Func<FrameworkElement?> factory
        ) {
            Guard.ArgumentNotNull(itemsControl, nameof(itemsControl));
            Guard.ArgumentNotNull(condition, nameof(condition));
            Guard.ArgumentNotNull(factory, nameof(factory));

            this.itemsControl = itemsControl;
            this.condition = condition;
            this.factory = factory;

            // Nothing is adorned here; the first adorners appear on Loaded or on the next
            // container generation, or through RefreshAdornerForItem.
            Subscribe();
        }

        private void Subscribe() {
            // Only the outer generator is watched; generation inside individual page controls does
            // not trigger a refresh.
            if(itemsControl.ItemContainerGenerator != null)
                itemsControl.ItemContainerGenerator.StatusChanged += OnGeneratorStatusChanged;

            itemsControl.Loaded += OnItemsControlLoaded;
        }

        private void OnItemsControlLoaded(object sender, RoutedEventArgs e) {
            RefreshAllAdorners();
        }

        private void OnGeneratorStatusChanged(object? sender, EventArgs e) {
            if((sender as ItemContainerGenerator)?.Status == GeneratorStatus.ContainersGenerated)
                RefreshAllAdorners();
        }

        /// <summary>
        /// Walks two levels: each outer container that is an ItemsControl, then each of its inner
        /// item containers. Every realized container it visits is recorded as alive. For example,
        /// if A and B are adorned and only B and C are realized now, C may be added and A's adorner
        /// is removed.
        /// </summary>
        private void RefreshAllAdorners() {
            if(isDisposed) {
                return;
            }

            var alive = new HashSet<DependencyObject>();

            for(int i = 0; i < itemsControl.Items.Count; i++) {
                if(itemsControl.ItemContainerGenerator.ContainerFromIndex(i) is ItemsControl pageControl) {
                    RefreshPageControlAdorners(pageControl, alive);
                }
            }

            // Copied with ToList because RemoveAdorner changes the dictionary while this loop
            // runs.
            var toRemove = adorners.Where(kv => !alive.Contains(kv.Key)).ToList();
            foreach(var kv in toRemove) {
                RemoveAdorner(kv.Key, kv.Value);
            }
        }

        private void RefreshPageControlAdorners(ItemsControl pageControl, HashSet<DependencyObject> alive) {
            if(pageControl.ItemContainerGenerator == null)
                return;

            for(var i = 0; i < pageControl.Items.Count; i++) {
                // Unrealized items have no container and are skipped; they are not marked alive.
                if(pageControl.ItemContainerGenerator.ContainerFromIndex(i) is not FrameworkElement pageControlItem) {
                    continue;
                }

                alive.Add(pageControlItem);
                var item = pageControl.Items[i];
                SubscribeToItem(item);
                UpdateAdornerForPageControlItem(pageControlItem, item);
            }
        }

        private void SubscribeToItem(object? item) {
            // Items that do not implement INotifyPropertyChanged are never subscribed; HashSet.Add
            // returning false prevents a duplicate handler.
            if(item is INotifyPropertyChanged n && subscribed.Add(item))
                n.PropertyChanged += OnItemPropertyChanged;
        }

        /// <summary>
        /// Forces adorner refresh for a specific item or all adorned items.
        /// </summary>
        /// <param name="item">Item to refresh, or null to refresh all.</param>
        public void RefreshAdornerForItem(object? item) {
            if(isDisposed) {
                return;
            }

            if(item == null) {
                // With no item given, each realized container's DataContext is used as its data
                // item.
                FindPageControls().ForEach(x => UpdateAdornerForPageControlItem(x, x.DataContext));
            }
            else {
                var pageControlItem = FindPageControlItemForData(item);
                if(pageControlItem != null) {
                    UpdateAdornerForPageControlItem(pageControlItem, item);
                }
            }
        }

        /// <summary>
        /// Gets all items for which adorners are currently created.
        /// </summary>
        /// <returns>Collection of adorned items.</returns>
        public IEnumerable<FrameworkElement> GetAdornedItems() 
            => adorners.Keys.OfType<FrameworkElement>();

        private void OnItemPropertyChanged(object? sender, PropertyChangedEventArgs e) {
            // Any property change re-evaluates the condition, whatever the property name is.
            var pageControlItem = FindPageControlItemForData(sender!);
            if(pageControlItem != null)
                UpdateAdornerForPageControlItem(pageControlItem, sender!);
        }

        /// <summary>
        /// Despite its name, this returns the inner item containers of every page panel child that
        /// has a generator; only realized panel children are visited.
        /// </summary>
        private IEnumerable<FrameworkElement> FindPageControls() {
            var result = new List<FrameworkElement>();
            for(var i = 0; i < itemsControl.Panel.Children.Count; i++) {
                if(itemsControl.Panel.Children[i] is ItemsControl { ItemContainerGenerator: { } x } pagesControl) {
                    for(int j = 0; j < pagesControl.Items.Count; j++) {
                        if(x.ContainerFromIndex(j) is FrameworkElement item) {
                            result.Add(item);
                        }
                    }
                }
            }
            return result;
        }

        private FrameworkElement? FindPageControlItemForData(object dataItem) 
            => FindPageControls().FirstOrDefault(x => x.DataContext == dataItem);

        private void UpdateAdornerForPageControlItem(FrameworkElement pageControlItem, object item) {
            var layer = AdornerLayer.GetAdornerLayer(itemsControl);
            // Without an adorner layer, for example before the control is in a visual tree,
            // nothing is added or removed.
            if(layer == null) { return; }

            var shouldShow = condition(item);
            var isAdorned = adorners.ContainsKey(pageControlItem);

            // Only changes of state act, so repeated calls with the same condition result do
            // nothing.
            if(shouldShow && !isAdorned) {
                AddAdorner(pageControlItem, layer);
            }
            else if(!shouldShow && isAdorned) {
                RemoveAdorner(pageControlItem, adorners[pageControlItem]);
            }
        }

        private void AddAdorner(FrameworkElement pageControlItem, AdornerLayer layer) {
            var element = factory();
            // When the factory returns null, nothing is recorded, so a later refresh tries again.
            if(element != null) {
                var adorner = new AdornerContainer(pageControlItem, element);
                layer.Add(adorner);
                adorners[pageControlItem] = adorner;
            }
        }

        private void RemoveAdorner(DependencyObject element, AdornerContainer adorner) {
            var layer = AdornerLayer.GetAdornerLayer(itemsControl);
            // If the layer is gone, the adorner is still dropped from the map.
            layer?.Remove(adorner);
            adorners.Remove(element);
        }

        public void Dispose() {
            if(isDisposed) { return; }
            isDisposed = true;

            if(itemsControl.ItemContainerGenerator != null)
                itemsControl.ItemContainerGenerator.StatusChanged -= OnGeneratorStatusChanged;
            itemsControl.Loaded -= OnItemsControlLoaded;

            // Iterates over a copy because RemoveAdorner removes entries from the dictionary.
            foreach(var kv in adorners.ToList()) {
                RemoveAdorner(kv.Key, kv.Value);
            }

            adorners.Clear();
            foreach(var item in subscribed) {
                if(item is INotifyPropertyChanged n)
                    n.PropertyChanged -= OnItemPropertyChanged;
            }
            subscribed.Clear();
        }
    }
}
