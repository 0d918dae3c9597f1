/*
 * Description attribute whose constructor argument is a resource key. The first read of
 * Description swaps the key for the matching string from a resource manager shared by every
 * instance.
 */
using System;
using System.ComponentModel;
using System.Resources;

#region Class DevExpressXtraVerticalGridLocalizedDescriptionAttribute
	[AttributeUsage(AttributeTargets.All)]
	internal class DevExpressXtraVerticalGridLocalizedDescriptionAttribute : DescriptionAttribute {
		private static ResourceManager rm;
		private bool loaded;
		public DevExpressXtraVerticalGridLocalizedDescriptionAttribute(string name) : base(name) {
		}
		public override string Description {
			get {
				// Each instance looks up its text once, and the flag is set before the lookup.
				if(!loaded) {
					loaded = true;
					if (rm == null) {
						// Double-checked lock so that concurrent first reads create only one
						// shared ResourceManager.
						lock (typeof(DevExpressXtraVerticalGridLocalizedDescriptionAttribute)) {
							if(rm == null) rm = new ResourceManager("DevExpress.XtraVerticalGrid.Descriptions", typeof(DevExpressXtraVerticalGridLocalizedDescriptionAttribute).Assembly);
						}
					}
					DescriptionValue = rm.GetString(base.Description);
				}
				return base.Description;
			}
		}
	}
#endregion
