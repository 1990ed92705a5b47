/// <summary>
/// Handler kept by ItemSlots beside the two keyed items it holds.
/// </summary>
public delegate void ItemHandler(IKeyed first, IKeyed second);
