using EnvDTE;
using EnvDTE80;

namespace AddInCore.Commands
{
	/// <summary>
	/// Base for add-in commands: holds name, status, add-in and host, leaving only Execute to
	/// subclasses.
	/// </summary>
	public abstract class AbstractCommand : ICommand
	{
		#region Constructors
		/// <summary>
		/// Arguments are stored as given, without null checks.
		/// </summary>
		public AbstractCommand(string cmdName, AddIn addin, DTE2 app)
		{
			this._name = cmdName; 
			this._addIn = addin;
			this._application = app; 
			// Every command starts enabled and supported until Status is set otherwise.
			this._status = vsCommandStatus.vsCommandStatusEnabled | vsCommandStatus.vsCommandStatusSupported; 
		}

		#endregion
	
		#region ICommand Implementation
		EnvDTE.vsCommandStatus _status;
		string _name;
		AddIn _addIn;
		DTE2 _application;
		
		/// <summary>
		/// The status of this command
		/// </summary>
		public EnvDTE.vsCommandStatus Status
		{
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// The name of this command
		/// </summary>
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// The instance of addin in this domain
		/// </summary>
		public AddIn AddIn
		{
			get { return _addIn; }
			set { _addIn = value; }
		}

		/// <summary>
		/// The DTE Application running this addin.
		/// </summary>
		public DTE2 Application
		{
			get { return _application; }
			set { _application = value; }
		}
	
		public abstract object Execute();
		#endregion
	}
}
