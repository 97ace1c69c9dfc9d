/*
 * Builds zip archives on background threads with SharpZipLib and finds entries in existing ones.
 * Paths queued with addZipInfo are written by writeZip, which hands the queued list to a DoZip
 * worker. addFileToZip instead rebuilds an existing archive with one more file through
 * DoAddFileToZip, and can poll until that worker ends. Both workers pass each file to CompressFile
 * with a prefix offset. The backslash helpers split Windows paths by scanning from the end.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

internal partial class CSharpZipLib {

	private ZipOutputStream _zipOut;
	private byte[] _buffer;
	/// <summary>
	/// Paths queued by addZipInfo, in call order; writeZip hands this same list object to its
	/// worker, so it should not be changed until that worker ends.
	/// </summary>
	List<CZipInfo> zipInfoList;

	public CSharpZipLib() {
		_buffer = new byte[4096];
		zipInfoList = new List<CZipInfo>();
	}

	public void addZipInfo(string filePath, string folderNameInZip, int folderDepth) {
		CZipInfo zipInfo = new CZipInfo(filePath, folderNameInZip, folderDepth);
		zipInfoList.Add(zipInfo);
	}

	/// <summary>
	/// Wraps the single zipInfo in a new one-item list so DoAddFileToZip can take entry 0; returns
	/// at once unless waitForThread is true.
	/// </summary>
	public static void addFileToZip(string zipPath, CZipInfo zipInfo, int compression, string password, bool waitForThread) {
		Thread thread = new Thread(DoAddFileToZip);
		List<CZipInfo> zipInfoList = new List<CZipInfo>();
		zipInfoList.Add(zipInfo);
		ZipStruct zipStruct = new ZipStruct(zipInfoList, zipPath, compression, password, waitForThread);
		thread.Start(zipStruct);
		// Checks IsAlive with Module1.Sleep(250) between checks, so the caller blocks until the
		// archive has been replaced.
		if (waitForThread) {
			if (thread.IsAlive) {
				do {
					Module1.Sleep(250);
				} while(thread.IsAlive);
			}
		}
	}

	/// <summary>
	/// Starts DoZip on a new thread and returns at once without waiting for the worker.
	/// </summary>
	public void writeZip(string outPathname, int compression, string password) {
		Thread thread = new Thread(DoZip);
		ZipStruct zipStruct = new ZipStruct(zipInfoList, outPathname, compression, password, false);
		thread.Start(zipStruct);
	}

	/// <summary>
	/// Returns the first file entry whose name, without folder and extension, equals that of
	/// fileName (case-sensitive), e.g. C:\out\part.ncx matches jobs/part.xml; gives that entry's
	/// ToString() text, or "" when nothing matches.
	/// </summary>
	public string getFilePathFromZip(string archiveFile, string password, string fileName) {

		ZipFile zf = null;
		FileStream fs = null;
		try {
			fs = File.OpenRead(archiveFile);
			zf = new ZipFile(fs);
			// A null or empty password leaves the archive's password unset.
			if (!String.IsNullOrEmpty(password)) {
				zf.Password = password;
			}
			foreach (ZipEntry zipEntry in zf) {

				if (!zipEntry.IsFile) {
					// Ignore directories
					continue;
				}
				if (string.Compare(Path.GetFileNameWithoutExtension(zipEntry.Name), Path.GetFileNameWithoutExtension(fileName)) == 0) {
					return zipEntry.ToString();
				}
			}
		} finally {
			// Runs on every exit, including the early return from inside the loop.
			if (fs != null) {
				fs.Close();
			}
			if (zf != null) {
				zf.IsStreamOwner = true;
				zf.Close();
			}
		}
		return "";
	}

	/// <summary>
	/// Directory.GetFiles lists only files directly in pFilePath, so subfolders and their contents
	/// are not added.
	/// </summary>
	private static void CompressFolder(string pFilePath, string pFolderNameInZip, int folderOffset, ZipOutputStream zipStream) 
	{
		string[] files = Directory.GetFiles(pFilePath);

		for (int i = 0; i < files.Length; i++) {
			CompressFile(files[i], pFolderNameInZip, folderOffset, zipStream);
		}
	}

	/// <summary>
	/// Returns the text between the last two backslashes, leading one included: "C:\a\b\f.txt"
	/// gives "\b"; fewer than two backslashes, or a one-character path, give "".
	/// </summary>
	private string getParentFolderName(string path) {
		int pathOffset, end, start;
		string parent = "";
		start = -1;
		end = -1;
		pathOffset = path.Length - 1;

		if (pathOffset > 0) {
			do {
				char c = path[pathOffset];
				if (c.CompareTo('\\') == 0) {
					if (end == -1) {
						end = pathOffset;
					} else {
						start = pathOffset;
					}
				}

				if (start > -1 && end > -1) {

					parent = path.Substring(start, end - start);
					break;
				}
				pathOffset--;
			} while (pathOffset >= 0);
		}

		return parent;
	}

	/// <summary>
	/// Returns everything before the last backslash: "C:\a\b\f.txt" gives "C:\a\b"; no backslash
	/// gives "".
	/// </summary>
	private string getParentFolder(string path) {
		int pathOffset = path.Length - 1;

		if (pathOffset > 0) {
			do {
				char c = path[pathOffset];
				if (c.CompareTo('\\') == 0) {
					return path.Substring(0, pathOffset);
				}
				pathOffset--;
			} while (pathOffset >= 0);
		}
		return "";
	}

	/// <summary>
	/// Returns the index of the second-to-last backslash, the same start getParentFolderName uses:
	/// 4 for "C:\a\b\f.txt", and -1 when there are fewer than two.
	/// </summary>
	private int getParentFolderOffset(string path) {
		int pathOffset, end;
		int start = -1;
		end = -1;
		pathOffset = path.Length - 1;

		if (pathOffset > 0) {
			do {
				char c = path[pathOffset];
				if (c.CompareTo('\\') == 0) {
					if (end == -1) {
						end = pathOffset;
					} else {
						start = pathOffset;
					}
				}
				if (start > -1 && end > -1) {
					break;
				}
				pathOffset--;
			} while (pathOffset >= 0);
		}

		return start;
	}

	/// <summary>
	/// Worker for writeZip: creates the output folder, overwrites any file at outPathname, then
	/// adds each queued path in list order.
	/// </summary>
	private static void DoZip(object obj) {
		ZipStruct zipStruct = (ZipStruct)obj;
		List<CZipInfo> zipInfoList = zipStruct.zipInfoList;
		string outPathname = zipStruct.outPathname;
		int compression = zipStruct.compression;
		string password = zipStruct.password;

		Directory.CreateDirectory(Path.GetDirectoryName(outPathname));
		FileStream fileStream = File.Create( outPathname );
		ZipOutputStream zipStream = new ZipOutputStream(fileStream);

		foreach (CZipInfo zipInfo in zipInfoList) {

			// Level and password are applied again before every entry, always from the same
			// ZipStruct values.
			zipStream.SetLevel(compression);
			zipStream.Password = password;

			try {
				// A path that is neither a file nor a folder is skipped.
				FileInfo touchFile = new FileInfo(zipInfo.getFilePath());
				if (!touchFile.Exists && !Directory.Exists(zipInfo.getFilePath())) {
					continue;
				}
			} catch (FileNotFoundException e) {
				continue;
			}

			FileAttributes attr = File.GetAttributes(zipInfo.getFilePath());

			// folderOffset is the index just after the last separator (backslash on Windows) of the ancestor folderDepth
			// levels up, e.g. depth 1 for "C:\a\b\f.txt" gives 5, so names in the zip keep
			// "b\f.txt".
			int folderOffset = 0;
			int folderSkip = zipInfo.getFolderDepth();
			DirectoryInfo parentDir = new DirectoryInfo(zipInfo.getFilePath());
			if (0 < folderSkip) {
				for (int i = folderSkip; i > 0; i--) {
					parentDir = Directory.GetParent(parentDir.ToString());
				}
			}
			// Walking past the root makes GetParent return null, which leaves folderOffset at 0,
			// e.g. "C:\f.txt" with depth 2.
			if (parentDir != null) {
				folderOffset = parentDir.ToString().LastIndexOf(Path.DirectorySeparatorChar) + 1;
			}

			if ((attr & FileAttributes.Directory) != 0) {
				CompressFolder(zipInfo.getFilePath(), zipInfo.getFolderNameInZip(), folderOffset, zipStream);
			} else {
				CompressFile(zipInfo.getFilePath(), zipInfo.getFolderNameInZip(), folderOffset, zipStream);
			}
		}
		// With IsStreamOwner set, closing the zip stream finishes the archive and also closes
		// fileStream.
		zipStream.IsStreamOwner = true;
		zipStream.Close();
		
		fileStream.Close();
	}

	/// <summary>
	/// Worker for addFileToZip: copies every file entry of the archive at outPathname into a new
	/// archive at outPathname + "2" (e.g. "job.zip2"), appends the new file, then puts the new
	/// archive in place of the old.
	/// </summary>
	private static void DoAddFileToZip(object obj) {
		byte[] data = new byte[4096];
		ZipStruct zipStruct = (ZipStruct)obj;
		int compression = zipStruct.compression;
		string password = zipStruct.password;
		string outPathname = zipStruct.outPathname;
		CZipInfo zipInfo = null;

		if (zipStruct.zipInfoList.Count > 0) {
			// take first entry
			zipInfo = zipStruct.zipInfoList[0];
		}

		Stream fileStreamIn = null;
		bool fileOpened = false;
		// Retries every 300 ms with no limit while another process holds the archive; an archive
		// that is not there ends the worker.
		while (!fileOpened) {
			try {
				if (fileStreamIn == null) {
					fileStreamIn = File.OpenRead(outPathname);
				}
				fileOpened = true;
			} catch (FileNotFoundException e) {
				return;
			} catch (DirectoryNotFoundException e) {
				return;
			} catch (IOException e) {
				Thread.Sleep(300);
			}
		}

		string outFilePathname = outPathname + "2";
		ZipOutputStream zipStreamOut = new ZipOutputStream(File.Create(outFilePathname));
		zipStreamOut.IsStreamOwner = true;
		zipStreamOut.SetLevel(compression);
		zipStreamOut.Password = password;

		ZipFile zipFile = new ZipFile(fileStreamIn);
		// The archive must not close fileStreamIn itself; it is closed explicitly after the copy.
		zipFile.IsStreamOwner = false;
		// The entries are read with the same password the archive is written with.
		zipFile.Password = password;
		// Directory entries are skipped, so the rebuilt archive holds files only; each file is
		// decompressed and written again with the new level and password, keeping its name, date
		// and size.
		foreach (ZipEntry entry in zipFile) {
			if (!entry.IsFile) continue;
			string name = entry.Name;
			Stream zipStream = zipFile.GetInputStream(entry);
			ZipEntry newEntry = new ZipEntry(name);
			newEntry.DateTime = entry.DateTime;
			newEntry.Size = entry.Size;
			zipStreamOut.PutNextEntry(newEntry);
			StreamUtils.Copy(zipStream, zipStreamOut, data);
			zipStreamOut.CloseEntry();
		}

		// Passes offset 0, not a derived one as DoZip does; the copy loop above does not drop an
		// existing entry with the same name.
		CompressFile(zipInfo.getFilePath(), zipInfo.getFolderNameInZip(), 0, zipStreamOut);

		fileStreamIn.Close();

		zipStreamOut.Close();

		// delete old file
		try {
			// The old archive goes first because File.Move throws when its target already exists.
			File.Delete(outPathname);
		} catch (FileNotFoundException e) {

		}

		// rename new file
		File.Move(outFilePathname, outPathname);
	}

}
