// Stand-in for the native ShapeExport library, which can't be had here. Its records are plain
// structs that hold the values, ShapeExportInterop reads them and Module1 frees native memory;
// strings are pointers to null-terminated UTF-16 text. Only the members that the library calls
// are here.

namespace NativeShape.ShapeExport
{
	public struct FinishMessage
	{
		public int Status;
	}

	public struct ProgressMessage
	{
		public int Stage;
		public int Count;
		public int Total;
	}

	public struct CancelMessage
	{
	}

	public unsafe struct Feature
	{
		public enum FeatureType
		{
		}

		public FeatureType Type;
		public char* ID;
		public char* Guid;
		public char* ComponentTypeName;
		public long Cid;
		public long ImxFid;
		public long SourceFid;
	}

	public struct Foundation
	{
		public Feature Feature;
	}

	public struct LinearDecoration
	{
		public Feature Feature;
	}

	public struct Road
	{
		public struct KeySection
		{
			public Feature Feature;
			public double Station;
		}
	}

	public struct Model
	{
	}
}

namespace std
{
	public struct WideStringBuffer
	{
	}
}

public static unsafe class Module1
{
	public static void delete(void* pointer, ulong size) => System.Runtime.InteropServices.NativeMemory.Free(pointer);
}

public static unsafe class ShapeExportInterop
{
	public static int GetFinishStatus(NativeShape.ShapeExport.FinishMessage* message) => message->Status;

	public static int GetProgressStage(NativeShape.ShapeExport.ProgressMessage* message) => message->Stage;

	public static int GetProgressCount(NativeShape.ShapeExport.ProgressMessage* message) => message->Count;

	public static int GetProgressTotal(NativeShape.ShapeExport.ProgressMessage* message) => message->Total;

	// The model holds nothing that needs releasing before its memory is freed.
	public static void DestroyModel(NativeShape.ShapeExport.Model* model)
	{
	}

	public static double GetKeySectionStation(NativeShape.ShapeExport.Road.KeySection* section) => section->Station;

	public static NativeShape.ShapeExport.Feature.FeatureType GetFeatureType(NativeShape.ShapeExport.Feature* feature) => feature->Type;

	public static string GetFeatureId(NativeShape.ShapeExport.Feature* feature) => ReadString(feature->ID);

	public static string GetFeatureGuid(NativeShape.ShapeExport.Feature* feature) => ReadString(feature->Guid);

	public static string GetFeatureComponentTypeName(NativeShape.ShapeExport.Feature* feature) => ReadString(feature->ComponentTypeName);

	public static long GetFeatureCid(NativeShape.ShapeExport.Feature* feature) => feature->Cid;

	public static long GetFeatureImxFid(NativeShape.ShapeExport.Feature* feature) => feature->ImxFid;

	public static long GetFeatureSourceFid(NativeShape.ShapeExport.Feature* feature) => feature->SourceFid;

	private static string ReadString(char* text) => text == null ? null : new string(text);
}
