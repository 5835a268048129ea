using System.Collections;
using System.IO;

using UnityEngine;

namespace Prirarix.Database
{
    /// <summary>
    /// Reads the database template shipped with the app (StreamingAssets/bs.db). No template means
    /// success with no data, so an empty database gets created.
    /// </summary>
    public class LoadDBJob
    {
        public bool _success;
        public byte[] _data;
        private string _error;

        public IEnumerator run( bool fromPackage )
        {
            string path = Path.Combine( Application.streamingAssetsPath, "bs.db" );
            try
            {
                _data = File.Exists( path ) ? File.ReadAllBytes( path ) : null;
                _success = true;
            }
            catch( IOException e )
            {
                _error = e.Message;
            }
            yield break;
        }

        public void LogError()
        {
            Debug.LogError( "LoadDBJob: could not read the database template: " + _error );
        }
    }
}
