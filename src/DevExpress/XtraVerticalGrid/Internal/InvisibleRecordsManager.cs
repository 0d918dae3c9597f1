/*
 * Splits record indices into visible and hidden lists, filled by Add and emptied by Clear, and
 * maps between a record index and its position among visible records. Every lookup reads only
 * these lists as Add left them.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Linq;
namespace DevExpress.XtraVerticalGrid.Internal {
    public class InvisibleRecordsManager {
        List<int> invisibleRecords;
        List<int> visibleRecords;
        public InvisibleRecordsManager() {
            invisibleRecords = new List<int>();
            visibleRecords = new List<int>();
        }
        [DevExpressXtraVerticalGridLocalizedDescription("InvisibleRecordsManagerInvisibleRecords")]
        public List<int> InvisibleRecords { get { return invisibleRecords; } }
        [DevExpressXtraVerticalGridLocalizedDescription("InvisibleRecordsManagerVisibleRecords")]
        public List<int> VisibleRecords { get { return visibleRecords; } }
        /// <summary>
        /// No check for duplicates or for the index already being in the other list.
        /// </summary>
        public virtual void Add(int recordIndex, bool visible) {
            (visible ? VisibleRecords : InvisibleRecords).Add(recordIndex);
        }
        public virtual void Clear() {
            InvisibleRecords.Clear();
            VisibleRecords.Clear();
        }
        public virtual int GetVisibleIndexByRecordIndex(int recordIndex) {
            // Takes the last hidden index below recordIndex in list order. If the list is
            // ascending, its position plus one counts the hidden records before recordIndex.
            int nearest = InvisibleRecords.Where(item => item < recordIndex).LastOrDefault(-1);
            if(nearest < 0) return recordIndex;
            // Example: hidden [1, 3], recordIndex 5: nearest is 3 at position 1, so 5 - 1 - 1 = 3,
            // matching visible records 0, 2, 4, 5.
            return recordIndex - InvisibleRecords.IndexOf(nearest) - 1;
        }
        public virtual int GetRecordIndexByVisibleIndex(int visibleIndex) {
            // With nothing hidden, visible and record indices coincide, and negative indices pass
            // through unchanged.
            if(InvisibleRecords.Count == 0 || visibleIndex < 0) return visibleIndex;
            return VisibleRecords[visibleIndex];
        }
        public virtual int GetNextVisibleIndex(int recordIndex) {
            int index = VisibleRecords.IndexOf(recordIndex);
            // A record not in the visible list, or the last visible one, falls back to recordIndex
            // + 1.
            if(index + 1 > VisibleRecords.Count - 1 || index < 0) return recordIndex + 1;
            return VisibleRecords[index + 1];
        }
        public virtual int GetPrevVisibleIndex(int recordIndex) {
            int index = VisibleRecords.IndexOf(recordIndex);
            // IndexOf returns -1 for a record not in the list, so both that case and the first
            // visible record yield recordIndex - 1.
            if(index - 1 < 0) return recordIndex - 1;
            return VisibleRecords[index - 1];
        }
        public virtual bool IsLastVisibleRecord(int recordIndex) {
            int index = VisibleRecords.IndexOf(recordIndex);
            if(index < 0) return false;
            return index == VisibleRecords.Count - 1;
        }
        public virtual bool IsFirstVisibleRecord(int recordIndex) {
            int index = VisibleRecords.IndexOf(recordIndex);
            if(index < 0) return false;
            return index == 0;
        }
        [DevExpressXtraVerticalGridLocalizedDescription("InvisibleRecordsManagerLastVisibleRecordIndex")]
        public virtual int LastVisibleRecordIndex {
            get {
                // An empty visible list reports 0, the same as a first record at index 0.
                if(VisibleRecords.Count == 0) return 0;
                return VisibleRecords[VisibleRecords.Count - 1];
            }
        }
        [DevExpressXtraVerticalGridLocalizedDescription("InvisibleRecordsManagerFirstVisibleRecordIndex")]
        public virtual int FirstVisibleRecordIndex {
            get {
                if(VisibleRecords.Count == 0) return 0;
                return VisibleRecords[0];
            }
       }
    }
}
