/*
 * Builds a record manager from command-line flags, then prints each property's name and
 * description, each record's shown state, visible index and neighbouring shown records, and
 * finally the first and last shown records.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraVerticalGrid.Internal;

// One argument a record, in record order: 1 for shown, anything else for hidden.
var manager = new InvisibleRecordsManager();
// Record indices follow argument positions, so the first argument is record 0.
for(int i = 0; i < args.Length; i++) manager.Add(i, args[i] == "1");
foreach(PropertyDescriptor property in TypeDescriptor.GetProperties(manager))
    Console.WriteLine($"{property.Name}: {property.Description}");
for(int i = 0; i < args.Length; i++)
    Console.WriteLine($"record {i}: {(manager.VisibleRecords.Contains(i) ? "shown" : "hidden")}, visible index {manager.GetVisibleIndexByRecordIndex(i)}, next {manager.GetNextVisibleIndex(i)}, prev {manager.GetPrevVisibleIndex(i)}");
Console.WriteLine($"first shown {manager.FirstVisibleRecordIndex}, last shown {manager.LastVisibleRecordIndex}");
