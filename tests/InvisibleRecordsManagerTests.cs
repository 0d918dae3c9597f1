/*
 * Checks how InvisibleRecordsManager splits records into shown and hidden lists, maps indices,
 * steps over hidden records, finds the ends, and describes its properties. Every test builds its
 * manager through Make.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraVerticalGrid.Internal;
using Xunit;

public class InvisibleRecordsManagerTests {
    static InvisibleRecordsManager Make(int count, params int[] hidden) {
        var manager = new InvisibleRecordsManager();
        // Array.IndexOf gives -1 for indices not listed, so those records are added as shown;
        // Make(5, 3, 1) shows 0, 2 and 4.
        for(int i = 0; i < count; i++) manager.Add(i, Array.IndexOf(hidden, i) < 0);
        return manager;
    }

    [Fact]
    public void AddKeepsEachListInOrderAndClearEmptiesBoth() {
        // Hidden indices given out of order still yield both lists in record order.
        var manager = Make(5, 3, 1);
        Assert.Equal(new[] { 0, 2, 4 }, manager.VisibleRecords);
        Assert.Equal(new[] { 1, 3 }, manager.InvisibleRecords);
        manager.Clear();
        Assert.Empty(manager.VisibleRecords);
        Assert.Empty(manager.InvisibleRecords);
    }

    [Fact]
    public void MapsRecordIndicesToVisibleIndicesAndBack() {
        var manager = Make(8, 2, 5);
        // Records 2 and 5 are hidden, so five shown records (0, 1, 3, 4, 6) precede record 7,
        // giving visible index 5.
        Assert.Equal(5, manager.GetVisibleIndexByRecordIndex(7));
        Assert.Equal(7, manager.GetRecordIndexByVisibleIndex(5));
        var allShown = Make(4);
        Assert.Equal(3, allShown.GetVisibleIndexByRecordIndex(3));
        Assert.Equal(3, allShown.GetRecordIndexByVisibleIndex(3));
        var firstHidden = Make(4, 0);
        // A hidden record is expected to map to visible index 0.
        Assert.Equal(0, firstHidden.GetVisibleIndexByRecordIndex(0));
        Assert.Equal(2, firstHidden.GetVisibleIndexByRecordIndex(3));
    }

    [Fact]
    public void StepsOverHiddenRecords() {
        var manager = Make(4, 2);
        Assert.Equal(3, manager.GetNextVisibleIndex(1));
        Assert.Equal(1, manager.GetPrevVisibleIndex(3));
        // Stepping past the last shown record gives the record count, 4, and stepping before the
        // first gives -1.
        Assert.Equal(4, manager.GetNextVisibleIndex(3));
        Assert.Equal(-1, manager.GetPrevVisibleIndex(0));
    }

    [Fact]
    public void FindsFirstAndLastShownRecords() {
        var manager = Make(4, 0, 3);
        Assert.True(manager.IsFirstVisibleRecord(1));
        Assert.True(manager.IsLastVisibleRecord(2));
        Assert.False(manager.IsFirstVisibleRecord(0));
        Assert.False(manager.IsLastVisibleRecord(3));
        Assert.Equal(1, manager.FirstVisibleRecordIndex);
        Assert.Equal(2, manager.LastVisibleRecordIndex);
        manager.Clear();
        // With no records, both ends are expected to be 0.
        Assert.Equal(0, manager.FirstVisibleRecordIndex);
        Assert.Equal(0, manager.LastVisibleRecordIndex);
    }

    [Fact]
    public void DescribesPropertiesFromTheResource() {
        var property = TypeDescriptor.GetProperties(typeof(InvisibleRecordsManager))["FirstVisibleRecordIndex"];
        Assert.Equal("The index of the first shown record, or 0 when no record is shown.", property.Description);
    }
}
