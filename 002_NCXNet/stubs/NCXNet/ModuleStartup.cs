// Stand-in for the C++/CLI runtime's module start-up types that src/ModulMachineHs100/Module1.cs
// throws, registers with and resets: the module load exceptions, the module uninitializer (handlers
// run last-in first-out when the domain unloads or the process exits) and the start-up progress,
// in the runtime's namespace <CrtImplementationDetails> (here without the angle brackets, which C#
// does not allow).
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CrtImplementationDetails
{
	[Serializable]
	internal class ModuleLoadException : Exception
	{
		public ModuleLoadException(string message) : base(message)
		{
		}

		public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}

	[Serializable]
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
		{
			NestedException = nestedException;
		}

		public Exception NestedException { get; }
	}

	internal class ModuleUninitializer
	{
		internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		private readonly Stack<EventHandler> handlers = new Stack<EventHandler>();

		private ModuleUninitializer()
		{
			AppDomain.CurrentDomain.DomainUnload += SingletonDomainUnload;
			AppDomain.CurrentDomain.ProcessExit += SingletonDomainUnload;
		}

		internal void AddHandler(EventHandler handler)
		{
			lock (handlers)
			{
				handlers.Push(handler);
			}
		}

		private void SingletonDomainUnload(object source, EventArgs arguments)
		{
			lock (handlers)
			{
				while (handlers.Count > 0)
				{
					handlers.Pop()(source, arguments);
				}
			}
		}
	}

	internal class Progress
	{
		internal enum State
		{
			NotStarted,
			Started,
			Completed
		}
	}
}
