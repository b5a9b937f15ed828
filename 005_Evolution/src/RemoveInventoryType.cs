using System;

namespace Evolution
{
	/// <summary>
	/// What clsEvolution.UpdateInventory takes stock out for: the detail rows, serial numbers and InventoryRemoved
	/// counts it writes are those of an order, an invoice or a work order.
	/// </summary>
	public enum RemoveInventoryType
	{
		Order,
		Invoice,
		Service
	}
}
