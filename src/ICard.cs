/// <summary>
/// Getters for a name, a ProID number, a description, two icon strings and a sell money amount.
/// </summary>
public interface ICard
{
	string GetName();

	int GetProID();

	string GetDesc();

	string GetIcon();

	string GetBoundIcon();

	int GetSellMoney();
}
