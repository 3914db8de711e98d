/*
 * Binds a list box to a ClassGroups2List, reading its entries as ClassBase and adding new entries
 * as ClassGroup2.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GalviDex.ZendaVia.WTEntities;

namespace GalviDex.ZendaVia
{
	public class ClassGroups2ListBox : ClassesGroupsListBox
	{
		/// <summary>
		/// Throws if DataSource is not a ClassGroups2List, since the as cast yields null.
		/// </summary>
		public override IEnumerable<ClassBase> DataSourceAsList { get { return (this.DataSource as ClassGroups2List).Select(cb => cb); } }

		public ClassGroups2ListBox() : base() { }

		/// <summary>
		/// Any ClassBase that is not a ClassGroup2 is passed to Add as null.
		/// </summary>
		public override void AddItem(ClassBase cb) { (this.DataSource as ClassGroups2List).Add(cb as ClassGroup2); }
	}
}
