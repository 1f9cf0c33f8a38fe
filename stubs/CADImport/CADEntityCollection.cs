// Stand-in of the CAD import library's entity list of a drawing (the library is not served): only what the project calls.
using System.Collections.Generic;

namespace CADImport
{
    /// <summary>The entities of a drawing.</summary>
    public class CADEntityCollection : IEnumerable<CADEntity>
    {
        public List<CADEntity> Entities { get; } = new List<CADEntity>();

        /// <summary>Removes the entity from the drawing.</summary>
        public void Delete(CADEntity entity)
        {
            Entities.Remove(entity);
        }

        public IEnumerator<CADEntity> GetEnumerator()
        {
            return Entities.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Prepares a new or changed entity for drawing; the library builds its drawing data here.
        /// Plain stand-in: there is no drawing data to build.
        /// </summary>
        public void Loads(CADEntity entity)
        {
        }
    }
}
