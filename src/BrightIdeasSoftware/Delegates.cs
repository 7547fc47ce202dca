/*
 * Declares callback signatures for a list view: reading, writing and formatting a row object's
 * values, grouping rows, choosing images, formatting items, fetching rows by index, sorting by
 * column, and getting or setting check states.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
	public delegate string AspectToStringConverterDelegate(object value);

	public delegate object AspectGetterDelegate(object rowObject);

	public delegate void AspectPutterDelegate(object rowObject, object newValue);

	public delegate string GroupKeyToTitleConverterDelegate(object groupKey);

	public delegate object GroupKeyGetterDelegate(object rowObject);

	public delegate object ImageGetterDelegate(object rowObject);

	public delegate void RowFormatterDelegate(OLVListItem olvItem);

	public delegate object RowGetterDelegate(int rowIndex);

	public delegate void SortDelegate(OLVColumn column, SortOrder sortOrder);

	public delegate bool CheckStateGetterDelegate(object rowObject);

	/// <summary>
	/// Unlike the other putter, this returns a CheckState alongside taking the new value.
	/// </summary>
	public delegate CheckState CheckStatePutterDelegate(object rowObject, CheckState newValue);

	/// <summary>
	/// Receives event args, a Graphics and a target Rectangle with the row object, and reports its
	/// outcome as a bool.
	/// </summary>
	public delegate bool RenderDelegate(System.EventArgs e, Graphics g, Rectangle r, object rowObject);
}
