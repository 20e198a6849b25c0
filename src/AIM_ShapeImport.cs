/*
 * Defines managed message objects, each tagged with a kind code. The base Message stores a MsgCode
 * that each subclass fixes in its constructor, so MsgType tells a receiver which subclass to cast
 * to. Import and Message messages are built only from managed values. Cancel, Finish and Progress
 * messages can also be built from a native message pointer, and Finish and Progress read that
 * message's values through ShapeExportInterop when they are constructed. Disposal runs through a
 * virtual Dispose(bool) that subclasses can override.
 */
using System;
using System.Runtime.InteropServices;

namespace LanlaRen.ShapeImport
{

public class Message : IDisposable
{
    /// <summary>
    /// Set once by the constructor and never changed afterwards.
    /// </summary>
    private Message.MsgCode m_msgCode;

    /// <summary>
    /// Backed by int with explicit values 0 to 4, so a receiver can switch on MsgType and downcast,
    /// e.g. Progress (2) to ProgressMessage.
    /// </summary>
    public enum MsgCode : int
    {
        Import = 0x0000,
        Finish = 0x0001,
        Progress = 0x0002,
        Message = 0x0003,
        Cancel = 0x0004
    }

    public Message(Message.MsgCode msgCode)
    {
        m_msgCode = msgCode;

    }

    public Message.MsgCode MsgType
    {
        get
        {
            return m_msgCode;
        }
    }

    /// <summary>
    /// The base implementation writes nothing to the buffer; subclasses override it to supply text.
    /// </summary>
    protected unsafe virtual void ToWString(std.WideStringBuffer* outString)
    {

    }

    /// <summary>
    /// Does nothing here; subclasses override it to release their resources when disposing is true.
    /// The U1 attribute marshals the flag as a one-byte bool.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    /// <summary>
    /// Runs the virtual overload with true, then tells the GC to skip finalization because cleanup
    /// has already run.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }


}

public class CancelMessage : Message
{

    /// <summary>
    /// Reads nothing from the native message, so it yields the same object as the parameterless
    /// constructor.
    /// </summary>
    public unsafe CancelMessage(NativeShape.ShapeExport.CancelMessage* nativeMessage)
    : base(Message.MsgCode.Cancel)
    {

    }

    public CancelMessage()
    : base(Message.MsgCode.Cancel)
    {

    }


}

public class FinishMessage : Message
{
    private FinishMessage.StatusCode m_status;

    public enum StatusCode
    {
        Success = 0x0000,
        Failure = 0x0001,
        Cancelled = 0x0002
    }

    public unsafe FinishMessage(NativeShape.ShapeExport.FinishMessage* nativeMessage)
    : base(Message.MsgCode.Finish)
    {
         // The int from the interop call is cast without a range check, so a value other than 0, 1
         // or 2 becomes an unnamed StatusCode.
         m_status = (FinishMessage.StatusCode)ShapeExportInterop.GetFinishStatus(nativeMessage);
    }

    public FinishMessage(FinishMessage.StatusCode status)
    : base(Message.MsgCode.Finish)
    {
         m_status = status;
    }

    public FinishMessage.StatusCode Status
    {
        get
        {
            return m_status;
        }
    }

}

public class ImportMessage : Message
{
    private string m_imxFile;
    private string m_projectFile;
    private string m_templateFile;

    /// <summary>
    /// Stores the three paths as given, with no null check.
    /// </summary>
    public ImportMessage(string imxFile, string projectFile, string templateFile)
    : base(Message.MsgCode.Import)
    {
         m_imxFile = imxFile;
         m_projectFile = projectFile;
         m_templateFile = templateFile;
    }

    public string ImxFile
    {
        get
        {
            return m_imxFile;
        }
    }

    public string ProjectFile
    {
        get
        {
            return m_projectFile;
        }
    }

    public string TemplateFile
    {
        get
        {
            return m_templateFile;
        }
    }

}

public class MessageMessage : Message
{
    private MessageMessage.MsgSeverity m_severity;
    private string m_body;

    public enum MsgSeverity
    {
        Information = 0x0000,
        Warning = 0x0001,
        Error = 0x0002,
        Fatal = 0x0003
    }

    public MessageMessage(MessageMessage.MsgSeverity severity, string body)
    : base(Message.MsgCode.Message)
    {
        m_severity = severity;
         m_body = body;
    }

    public MessageMessage.MsgSeverity Severity
    {
        get
        {
            return m_severity;
        }
    }

    public string Body
    {
        get
        {
            return m_body;
        }
    }

}

public class ProgressMessage : Message
{
    private ProgressMessage.ProgressStage m_stage;
    private int m_count;
    private int m_total;

    public enum ProgressStage
    {
        CreateFamiliesFromInventor = 0x0000,
        CreateOtherFamilies = 0x0001,
        CreateElements = 0x0002
    }

    public unsafe ProgressMessage(NativeShape.ShapeExport.ProgressMessage* nativeMessage)
    : base(Message.MsgCode.Progress)
    {
        // Each value is read through a separate interop call. The stage cast is unchecked, so a
        // native value of 5 gives an unnamed ProgressStage.
        m_stage = (ProgressMessage.ProgressStage)ShapeExportInterop.GetProgressStage(nativeMessage);
        m_count = ShapeExportInterop.GetProgressCount(nativeMessage);
        m_total = ShapeExportInterop.GetProgressTotal(nativeMessage);
    }

    /// <summary>
    /// Count and total are not checked against each other or for zero, so code that divides count
    /// by total must guard against a total of 0.
    /// </summary>
    public ProgressMessage(ProgressMessage.ProgressStage stage, int count, int total)
    : base(Message.MsgCode.Progress)
    {
         m_stage = stage;
         m_count = count;
         m_total = total;
    }

    public ProgressMessage.ProgressStage Stage
    {
        get
        {
            return m_stage;
        }
    }

    public int Count
    {
        get
        {
            return m_count;
        }
    }

    public int Total
    {
        get
        {
            return m_total;
        }
    }

}

}
