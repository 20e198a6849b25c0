/*
 * A visitor base whose five visit methods do nothing, so subclasses override only the message
 * kinds they handle.
 */
using System;

namespace LanlaRen.ShapeImport
{
	public class MessageVisitor : IDisposable
	{
		public virtual void VisitImport(ImportMessage message)
		{
		}

		public virtual void VisitFinish(FinishMessage message)
		{
		}

		public virtual void VisitProgress(ProgressMessage message)
		{
		}

		public virtual void VisitMessage(MessageMessage message)
		{
		}

		public virtual void VisitCancel(CancelMessage message)
		{
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// Subclasses release resources by overriding Dispose(bool); finalization is then
		/// suppressed.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
