/*
 * List entries take data and an index, raise item events and expose their GameObject.
 */
using UnityEngine;

public interface IListItem
{
	event ListItemBase.ItemEventHandler itemEventHandler;

	void SetData(object data);

	object GetData();

	void SetIndex(int idx);

	GameObject GetGameObject();
}
