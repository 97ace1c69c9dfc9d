using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

internal partial class CSharpZipLib {

	/// <summary>
	/// Adds one file as an entry named by the path from folderOffset on, drive and leading
	/// separators dropped, under folderNameInZip when that is given; e.g. "C:\a\b\f.txt" with
	/// offset 5 and folder "x" gives "x/b/f.txt".
	/// </summary>
	private static void CompressFile(string filePath, string folderNameInZip, int folderOffset, ZipOutputStream zipStream) {
		FileInfo fi = new FileInfo(filePath);
		string entryName = ZipEntry.CleanName(filePath.Substring(folderOffset));
		if (!string.IsNullOrEmpty(folderNameInZip)) {
			entryName = ZipEntry.CleanName(folderNameInZip + "/" + entryName);
		}
		ZipEntry newEntry = new ZipEntry(entryName);
		newEntry.DateTime = fi.LastWriteTime;
		newEntry.Size = fi.Length;
		zipStream.PutNextEntry(newEntry);
		byte[] buffer = new byte[4096];
		using (FileStream streamReader = File.OpenRead(filePath)) {
			StreamUtils.Copy(streamReader, zipStream, buffer);
		}
		zipStream.CloseEntry();
	}
}
