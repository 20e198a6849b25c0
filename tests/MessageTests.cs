/*
 * Checks that a visitor gets only the message kinds whose handlers it overrides, in the order it
 * is called. Also checks that each message reports its code and values, and that messages built
 * from native records map the records' integers to enum values.
 */
using Xunit;

namespace LanlaRen.ShapeImport.Tests
{
	public class MessageTests
	{
		/// <summary>
		/// Overrides only the import, progress and finish handlers. The VisitMessage and
		/// VisitCancel calls below are expected to record nothing.
		/// </summary>
		private class RecordingVisitor : MessageVisitor
		{
			public System.Collections.Generic.List<Message> Seen = new System.Collections.Generic.List<Message>();

			public override void VisitImport(ImportMessage message) => Seen.Add(message);

			public override void VisitProgress(ProgressMessage message) => Seen.Add(message);

			public override void VisitFinish(FinishMessage message) => Seen.Add(message);
		}

		[Fact]
		public void AnImportRunsMessagesReachTheHandlersTheVisitorOverrides()
		{
			var import = new ImportMessage("road.imx", "project.ipr", "template.rvt");
			var progress = new ProgressMessage(ProgressMessage.ProgressStage.CreateElements, 3, 10);
			var message = new MessageMessage(MessageMessage.MsgSeverity.Warning, "no deck");
			var finish = new FinishMessage(FinishMessage.StatusCode.Failure);
			var cancel = new CancelMessage();

			using (var visitor = new RecordingVisitor())
			{
				visitor.VisitImport(import);
				visitor.VisitProgress(progress);
				visitor.VisitMessage(message);
				visitor.VisitCancel(cancel);
				visitor.VisitFinish(finish);
				// The expected list keeps the call order but leaves out the message and cancel
				// messages, which this visitor doesn't handle.
				Assert.Equal(new Message[] { import, progress, finish }, visitor.Seen);
			}

			// These checks run after the visitor is disposed, so the messages have to stay
			// readable without it.
			Assert.Equal(Message.MsgCode.Import, import.MsgType);
			Assert.Equal(("road.imx", "project.ipr", "template.rvt"), (import.ImxFile, import.ProjectFile, import.TemplateFile));
			Assert.Equal(Message.MsgCode.Progress, progress.MsgType);
			Assert.Equal((ProgressMessage.ProgressStage.CreateElements, 3, 10), (progress.Stage, progress.Count, progress.Total));
			Assert.Equal(Message.MsgCode.Message, message.MsgType);
			Assert.Equal((MessageMessage.MsgSeverity.Warning, "no deck"), (message.Severity, message.Body));
			Assert.Equal(Message.MsgCode.Finish, finish.MsgType);
			Assert.Equal(FinishMessage.StatusCode.Failure, finish.Status);
			Assert.Equal(Message.MsgCode.Cancel, cancel.MsgType);
		}

		[Fact]
		public unsafe void MessagesFromNativeRecordsCarryTheirValues()
		{
			var nativeFinish = new NativeShape.ShapeExport.FinishMessage { Status = 2 };
			// Native status 2 maps to Cancelled.
			Assert.Equal(FinishMessage.StatusCode.Cancelled, new FinishMessage(&nativeFinish).Status);
			nativeFinish.Status = 7;
			// A status with no named value, 7, is expected to come through as the cast enum value
			// rather than fail.
			Assert.Equal((FinishMessage.StatusCode)7, new FinishMessage(&nativeFinish).Status);

			var nativeProgress = new NativeShape.ShapeExport.ProgressMessage { Stage = 1, Count = 4, Total = 9 };
			var progress = new ProgressMessage(&nativeProgress);
			// Native stage 1 maps to CreateOtherFamilies, while count and total are copied
			// unchanged.
			Assert.Equal((ProgressMessage.ProgressStage.CreateOtherFamilies, 4, 9), (progress.Stage, progress.Count, progress.Total));

			var nativeCancel = new NativeShape.ShapeExport.CancelMessage();
			// A cancel record holds no fields, yet the message built from it still reports the
			// Cancel code.
			Assert.Equal(Message.MsgCode.Cancel, new CancelMessage(&nativeCancel).MsgType);
		}
	}
}
