/*
 * Wraps an in-memory byte array as an uploaded file, so code that accepts HttpPostedFileBase can
 * take data that was never posted; the length comes from the array and the stream reads those same
 * bytes.
 */
using System.IO;
using System.Web;

namespace MitaRen.Controllers
{
    public class MemoryPostedFile : HttpPostedFileBase
    {
        private readonly byte[] fileBytes;

        public MemoryPostedFile(byte[] fileBytes, string fileName = null)
        {
            this.fileBytes = fileBytes;
            this.FileName = fileName;
            this.InputStream = new MemoryStream(fileBytes);
        }

        public override int ContentLength => fileBytes.Length;

        public override string FileName { get; }

        public override Stream InputStream { get; }
    }
}
