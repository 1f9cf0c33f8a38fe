// Stand-in of the licence client XCLicense (the licence server cannot be reached here): it
// refuses always, so the commands that check it stop before their work.
using System;

namespace RENLATIA.Service
{
    public class XCLicense
    {
        /// <summary>Checks the licence of the given product version; there is no licence server
        /// here, so the licence is refused.</summary>
        public void Version(string version)
        {
            throw new UnauthorizedAccessException("The licence is refused: no licence server answers.");
        }
    }
}
