/*
 * Holds a path, a parametric type name, a data string and a transform matrix, all set once by the
 * constructor and exposed through read-only properties.
 */
namespace LanlaRen.ShapeImport
{
    public class ParametricReference
    {
        private string m_path;
        private string m_parametricType;
        private string m_data;
        private Matrix m_transform;

        /// <summary>
        /// Stores each argument as given without checks, so null strings pass straight through to
        /// the properties.
        /// </summary>
        public ParametricReference(string path, string parametricType, string data, Matrix transform)
        {
            m_path = path;
            m_parametricType = parametricType;
            m_data = data;
            m_transform = transform;
        }

        public string Path => m_path;
        public string ParametricType => m_parametricType;
        public string Data => m_data;
        public Matrix Transform => m_transform;
    }
}
