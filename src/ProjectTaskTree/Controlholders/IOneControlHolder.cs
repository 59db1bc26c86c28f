namespace ProjectTaskTree.Controlholders
{
	/// <summary>
	/// Строка, которую держит ucContainer
	/// </summary>
	public interface IOneControlHolder
	{
	}
}
