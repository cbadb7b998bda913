/*
 * Keeps AI-translated brick text in the document storage's custom data and writes it back into
 * rendered pages. StoreBrickData serializes a page's brick entries to JSON under a storage id of
 * the form page_index, merging them with entries already stored under that id, and returns the id.
 * UpdateDocumentWithCustomData and the public UpdatePageBrickWithCustomData later take such ids,
 * parse them back, load the stored entries and set each brick's text to the translated or the
 * original value. Ids go through TryParseStorageId, so a malformed id never selects stored data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using DevExpress.Data.Filtering;
using DevExpress.Data.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraPrinting.Native.Extensions;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native;
using DevExpress.XtraReports.Web.WebDocumentViewer.Native.Services;

namespace DevExpress.AIIntegration.Web.Reporting.Common.WebDocumentViewer.Native.Services
{
    public class CustomBrickDataManagerService : ICustomBrickDataManagerService {
        /// <summary>
        /// Prepended to the storage id to form the custom data key, e.g. id 2_481 is stored under
        /// AITranslation:2_481.
        /// </summary>
        const string CustomDataKeyPrefix = "AITranslation:";

        readonly IDocumentStorageAsync documentStorage;

        public CustomBrickDataManagerService(IDocumentStorageAsync documentStorage) {
            this.documentStorage = documentStorage;
        }

        public string StoreBrickData(string documentId, int pageIndex, List<CustomBrickDataInfo> brickDataInfos, string storageId ) {
            // A fresh index is drawn per call; the caller's id replaces it only when it parses and
            // names the same page, so retranslating page 2 with id 2_481 writes back to 2_481,
            // while id 3_481 sent for page 2 gets a new index.
            var randomIndex = new NonCryptographicRandom(DateTime.Now.Millisecond).Next();
            if (TryParseStorageId(storageId, out var existingPageIndex, out var existingStorageIndex) && existingPageIndex == pageIndex) {
                randomIndex = existingStorageIndex; //"retranslate" case - reuse the existing storage id of the same page
            }
            var uniqueStorageId = $"{pageIndex}_{randomIndex}";
            //Storage already contains translation data for this storageId -> merge it with the new values
            var storageBrickDataInfo = GetCustomBrickDataFromStorage(documentId, uniqueStorageId);
            if (storageBrickDataInfo != null && storageBrickDataInfo.Count > 0) {
                // New entries come first in the concatenation, so each group's First holds the new
                // translation and Last the stored entry when one exists. E.g. new {"0,3", "Hola"}
                // plus stored {"0,3", "Bonjour", original "Hello"} gives {"0,3", "Hola", "Hello"}.
                // The key is the raw string, so "0,3" and "0, 3" stay separate.
                brickDataInfos = brickDataInfos.Concat(storageBrickDataInfo).GroupBy(b => b.BrickIndexes).Select(b => new CustomBrickDataInfo { BrickData = b.First().BrickData, BrickIndexes = b.First().BrickIndexes, BrickOriginalData = b.Last().BrickOriginalData }).ToList();
            }

            var customBrickDataSerialized = JsonSerializer.Serialize(brickDataInfos);
            // The whole list replaces any earlier value under the key; the call blocks on the
            // async storage.
            documentStorage.SetCustomDataAsync(documentId, CustomDataKeyPrefix + uniqueStorageId, customBrickDataSerialized).Await();
            return uniqueStorageId;
        }

        public void UpdateDocumentWithCustomData(string documentId, string[] storageIds, PrintingSystemBase ps,Action afterBrickDataUpdateAction) {
            // A null or empty array returns before the callback runs; otherwise the callback runs
            // once at the end, even if no id applied.
            if (storageIds == null || storageIds.Length == 0) {
                return;
            }
            Dictionary<string, string> customData = null;
            var customStorageFetched = false;
            foreach (var storageId in storageIds) {
                var storageIndex = -1;
                var pageIndex = -1;
                if (!TryParseStorageId(storageId, out pageIndex, out storageIndex))
                    continue;
                // Ids naming a page beyond the rendered page count are skipped.
                if (pageIndex >= ps.Pages.Count)
                    continue;
                var page = ps.Pages[pageIndex];
                // The custom data is fetched at most once per call and only for the first usable
                // id, so a call with no usable ids never reads storage.
                if (!customStorageFetched) {
                    customData = documentStorage.GetCustomDataAsync(documentId).Await();
                    customStorageFetched = true;
                }
                // This path always applies the translated BrickData.
                UpdatePageBrickWithCustomData(GetCustomBrickData(customData, storageId), page, false);
            }
            afterBrickDataUpdateAction.Invoke();
        }
        
        /// <summary>
        /// For page info bricks that ShouldTranslateFormatInfo accepts, the text replaces Format,
        /// or Text when Format is blank; for table-of-contents lines, only the caption brick
        /// changes; any other visual brick, including other page info kinds, gets Text.
        /// </summary>
        void SetBrickText(VisualBrick brick, string data) {
            var lineBrick = brick as TableOfContentsLineBrick;
            var pageBrick = brick as PageInfoTextBrick;
            if (pageBrick != null && ShouldTranslateFormatInfo(pageBrick)) {
                if (string.IsNullOrWhiteSpace(pageBrick.Format))
                    pageBrick.Text = data;
                else
                    pageBrick.Format = data;
            }
            else if (lineBrick != null) {
                lineBrick.CaptionBrick.Text = data;
            }
            else {
                brick.Text = data;
            }
        }

        /// <summary>
        /// Does nothing unless the page is non-null and the id parses to that page's own index, so
        /// id 2_481 leaves page index 3 untouched. useOriginal true writes BrickOriginalData back;
        /// false writes BrickData.
        /// </summary>
        public void UpdatePageBrickWithCustomData(string documentId, string storageId, Page page, bool useOriginal) {
            if (page == null)
                return;

            if (!TryParseStorageId(storageId, out var pageIndex, out var storageIndex))
                return;

            if (pageIndex != page.Index)
                return;

            var customBrickDataInfo = GetCustomBrickDataFromStorage(documentId, storageId);
            UpdatePageBrickWithCustomData(customBrickDataInfo, page, useOriginal);
        }

        void UpdatePageBrickWithCustomData(List<CustomBrickDataInfo> customBrickDataInfo, Page page, bool useOriginal) {
            if (customBrickDataInfo == null || page == null)
                return;
            foreach (var info in customBrickDataInfo) {
                // BrickIndexes is a comma-separated index path, e.g. "0,3,1" becomes [0,3,1]; a
                // part that is not an int makes int.Parse throw. Entries whose path finds no
                // visual brick are skipped.
                var inds = info.BrickIndexes.Split(',').Select(i => int.Parse(i)).ToArray();
                var brick = BrickPagePairHelper.GetBrickByIndices(page, inds) as VisualBrick;
                if (brick != null) {
                    if (useOriginal)
                        SetBrickText(brick, info.BrickOriginalData);
                    else
                        SetBrickText(brick, info.BrickData);
                }
            }
        }

        /// <summary>
        /// True for five PageInfo kinds, the ones whose text SetBrickText routes through Format.
        /// </summary>
        internal static bool ShouldTranslateFormatInfo(PageInfoTextBrick pageBrick) {
            return pageBrick.PageInfo == PageInfo.Numeral || pageBrick.PageInfo == PageInfo.NumberOfFirstTextInPage || pageBrick.PageInfo == PageInfo.NumberOfLastTextInPage ||
                   pageBrick.PageInfo == PageInfo.DateTime || pageBrick.PageInfo == PageInfo.DateTimeData;
        }
        List<CustomBrickDataInfo> GetCustomBrickDataFromStorage(string documentId, string storageId) {
            // An unparsable id returns null before any storage call.
            if (!TryParseStorageId(storageId, out var pageIndex, out var storageIndex))
                return null;
            var customData = documentStorage.GetCustomDataAsync(documentId).Await();
            return GetCustomBrickData(customData, storageId);
        }

        static bool TryParseStorageId(string storageId, out int pageIndex, out int storageIndex) {
            pageIndex = storageIndex = 0;
            // Exactly two underscore-separated parts; NumberStyles.None allows digits only, so
            // "2_481" gives page 2 and index 481, while "-2_481", " 2_481" and "2_481_7" fail.
            const int indexPartCount = 2;
            if (string.IsNullOrEmpty(storageId))
                return false;
            var ids = storageId.Split('_');
            return ids.Length == indexPartCount && int.TryParse(ids[0], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out pageIndex) &&
                   pageIndex >= 0 && int.TryParse(ids[1], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out storageIndex) && storageIndex >= 0;
        }


        List<CustomBrickDataInfo> GetCustomBrickData(Dictionary<string, string> customData, string storageId) {
            // Null means no dictionary, no key or a null value; JSON that is itself null yields an
            // empty list. Either way callers apply nothing.
            if (customData != null && customData.TryGetValue($"{CustomDataKeyPrefix}{storageId}", out string customBrickDataPerPageSerialized) && customBrickDataPerPageSerialized != null) {
                var result = JsonSerializer.Deserialize<List<CustomBrickDataInfo>>(customBrickDataPerPageSerialized);
                return result ?? new List<CustomBrickDataInfo>();
            }
            return null;
        }
    }
}
