/*
 * Holds shape data read for import and owns the native model used to read it. CrossSections groups
 * cross sections with a part-size GUID and a file path, and builds a combined bounding box from
 * its sections. Structure is a Feature that holds component features, part-size groups, a unit
 * scale, start and end points, a terrain elevation range and start and end distances along an
 * alignment. IMXReader keeps a file name and holds a native model pointer, which it destroys and
 * frees when disposed.
 */
namespace LanlaRen.ShapeImport
{
    using System;
    using System.Collections.Generic;

    public class CrossSections
    {
        private string m_partSizeGUID = null;
        private string m_filePath = null;
        private List<CrossSection> m_crossSections = null;
        /// <summary>
        /// The constructor creates this box empty, and the BBox getter fills it from the sections
        /// when it is first needed.
        /// </summary>
        private BBox2d m_bbox = null;
    
        public CrossSections()
        {
            this.m_crossSections = new List<CrossSection>();
            this.m_bbox = new BBox2d();
        }

        public string PartSizeGUID
        { 
            get { return this.m_partSizeGUID; }
            set { this.m_partSizeGUID = value; }
        }

        public string FilePath
        {
            get { return this.m_filePath; }
            set { this.m_filePath = value; }
        }
        
        public BBox2d BBox
        {
            get
            {
                // Sections are merged only while the box reports itself invalid. For example, with
                // two sections the loop adds both boxes in one pass, and with an empty list the
                // box stays as it was built.
                if (this.m_bbox.IsValid == false)
                {
                    for (int i = 0; i < m_crossSections.Count; i++)
                    {    //add each section's BBox to the total BBox
                        m_bbox.Add(m_crossSections[i].BBox);
                    }
                }

                return this.m_bbox;
            }
        }
        
        /// <summary>
        /// Returns the live list, so callers add sections to it directly.
        /// </summary>
        public List<CrossSection> Sections
        {
            get { return this.m_crossSections; }
        }
    }

    public class Structure : Feature
    {
        private List<Feature> m_components = null;
        private List<CrossSections> m_partSizes = null;
        private double m_unitScale = 0.0;
        private Position m_startPoint = null;
        private Position m_endPoint = null;
        private double m_minTerrainElevation = 0.0;
        private double m_maxTerrainElevation = 0.0;
        private double m_startDistanceAlongAlignment = 0.0;
        private double m_endDistanceAlongAlignment = 0.0;

        /// <summary>
        /// Only the two lists are created here. Both points stay null and the numeric fields stay
        /// zero until they are set.
        /// </summary>
        public Structure()
        {
            this.m_components = new List<Feature>();
            this.m_partSizes = new List<CrossSections>();
        }

        public double UnitScale
        { 
            get {return this.m_unitScale;}
            set {this.m_unitScale = value;} 
        }
        
        public Position StartPoint
        { 
            get {return this.m_startPoint;}
            set {this.m_startPoint = value;} 
        }

        public Position EndPoint
        { 
            get {return this.m_endPoint;}
            set {this.m_endPoint = value;} 
        }

        public double MinTerrainElevation
        { 
            get {return this.m_minTerrainElevation;}
            set {this.m_minTerrainElevation = value;} 
        }

        public double MaxTerrainElevation
        { 
            get {return this.m_maxTerrainElevation;}
            set {this.m_maxTerrainElevation = value;} 
        }

        public double StartDistanceAlongAlignment
        { 
            get {return this.m_startDistanceAlongAlignment;}
            set {this.m_startDistanceAlongAlignment = value;} 
        }

        public double EndDistanceAlongAlignment
        { 
            get {return this.m_endDistanceAlongAlignment;}
            set {this.m_endDistanceAlongAlignment = value;} 
        }
        
        public List<Feature> Components
        {
            get {return this.m_components;}
        }
        
        public List<CrossSections> PartSizes
        {
            get { return this.m_partSizes; }
        }
    }

    /// <summary>
    /// The class is unsafe because it holds a raw pointer to a native model.
    /// </summary>
    public unsafe class IMXReader : IDisposable
    {
        /// <summary>
        /// The reader owns this native model. It stays null until a model is loaded, is set back to
        /// null once deleted, and deletion is skipped while it is null.
        /// </summary>
        private NativeShape.ShapeExport.Model *mImxModel = null;
        private string mFileName;

        /// <summary>
        /// Only stores the name; the constructor loads no model.
        /// </summary>
        public IMXReader(string fileName)
        {
            this.mFileName = fileName;
        }
        
        /// <summary>
        /// Destroys the model through the interop call before its memory is freed, then clears the
        /// pointer so a second call does nothing.
        /// </summary>
        private void DeleteModel()
        {
            if (this.mImxModel != null)
            {
                ShapeExportInterop.DestroyModel(this.mImxModel);
                Module1.delete(this.mImxModel, 296);
                this.mImxModel = null;
            }
        }
        
        /// <summary>
        /// Only the disposing path releases the model; when disposing is false this method does
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.DeleteModel();
            }
        }
        
        /// <summary>
        /// Releases the model, then tells the garbage collector not to finalize this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
