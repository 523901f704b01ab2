namespace MisaZo
{
	// Interfaces of the MisaZo type library that the classes here implement, take and return. Their
	// members are declared on the classes, and nothing here calls them through these interfaces, so
	// they are declared without members. Each class interface X extends its default interface _X.
	public interface _ICommand
	{
	}

	public interface ICommand : _ICommand
	{
	}

	public interface _ICommandsManager
	{
	}

	public interface ICommandsManager : _ICommandsManager
	{
	}

	public interface _IMacroCommand
	{
	}

	public interface IMacroCommand : _IMacroCommand
	{
	}

	public interface _ISizePostionCommand
	{
	}

	public interface ISizePostionCommand : _ISizePostionCommand
	{
	}

	public interface _ITracker
	{
	}

	public interface ITracker : _ITracker
	{
	}

	public interface _ITrackers
	{
	}

	public interface ITrackers : _ITrackers
	{
	}

	public interface clsFixedLabeStates : _clsFixedLabeStates
	{
	}

	public interface clsRectTracker : _clsRectTracker
	{
	}

	public interface clsTableState : _clsTableState
	{
	}

	public interface clsTemplState : _clsTemplState
	{
	}

	public interface clsVoucher85 : _clsVoucher85
	{
	}

	public interface clsdef : _clsdef
	{
	}
}
