using System.Collections.Generic;

namespace LanlaRen.ShapeImport
{
    /// <summary>
    /// Represents a bearing feature
    /// </summary>
    public class Bearing : Feature
    {
        /// <summary>
        /// List of <see cref="LanlaRen.ShapeImport.Segment"/> that belong to this bearing
        /// </summary>
        private List<Segment> m_segments;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Bearing()
        {
            // The list is created here and never replaced, so Segments is never null; callers add
            // segments to this same instance rather than assigning a new list.
            m_segments = new List<Segment>();
        }

        /// <summary>
        /// List of segments belonging to this bearing
        /// </summary>
        public List<Segment> Segments { get => m_segments; }


    }
}
