/*
 * Kinds of page operation; Operation is the zero default value.
 */
namespace DordeRo.Model.Pdf.Pages
{
	public enum OperationType {
  Operation = 0,
  Copy = 1,
  Move = 2,
  Undo = 3,
  Redo = 4,
  Rotate = 5,
  Insert = 6,
  Delete = 7,
}
}
