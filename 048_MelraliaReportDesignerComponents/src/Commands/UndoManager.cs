/*
 * Keeps undo/redo history for a Layers collection as a list of commands, with a cursor _nextUndo
 * at the last applied command (-1 when none). Once the list holds 100 commands it is written as
 * XML, gzip-compressed, wrapped in a zip entry and saved as a numbered ".HIS" file under a
 * per-report folder beside the executable; the list then starts empty. Undo past the start of the
 * list loads the previous numbered file. Redo past the end loads the next file, or else restores
 * _tempHistoryList, the in-memory batch set aside when the first file was loaded. Adding a command
 * after undoing drops the redo tail and deletes the newer saved files.
 */
using System;
using System.Collections.Generic;
using Melralia.ReportDesigner.Components.Layers;
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;
using Ionic.Zip;
using System.Windows.Forms;

namespace Melralia.ReportDesigner.Components.Commands
{
	public class UndoManager
	{
		#region Private Field

		Layers.Layers _layers;

		/// <summary>
		/// Number the next saved batch gets; the batch just before the current one is this number
		/// minus one.
		/// </summary>
		int _saveLoadFileNum = 0;  // 작업 순번 및 파일 이름
		int _fileNumber = 0;	   // 파일 번호
		string _filePath = null;
		
		List<Command> _historyList = null;
		List<Command> _tempHistoryList = null;
		/// <summary>
		/// Index of the command the next Undo reverts; Redo reapplies the one after it.
		/// </summary>
		int _nextUndo = 0;

		#endregion

		#region Constructor


		public UndoManager(Layers.Layers layerList)
		{
			_layers = layerList;
			_tempHistoryList = new List<Command>();
			// ClearHistory calls _tempHistoryList.Clear, so that list has to exist before this
			// call.
			ClearHistory();
		}
	   
		#endregion

		#region Public Property

		public bool CanUndo
		{
			get
			{
				// True only when the cursor is a valid index; with 3 commands, 0 to 2 pass and -1
				// fails.
				if ((_nextUndo < 0) || (_nextUndo > _historyList.Count - 1))
				{
					return false;
				}
				return true;
			}
		}

		public bool CanRedo
		{
			get
			{
				// False when the cursor is at the last index, which includes an empty list with
				// cursor -1 (Count - 1 is also -1).
				if (_nextUndo == _historyList.Count - 1)
				{
					return false;
				}
				return true;
			}
		}

		public Command NextUndoObject
		{
			get
			{
				if (CanUndo)
				{
					return _historyList[_nextUndo];
				}
				else
				{
					return null;
				}
			}
		} 
	   
		#endregion

		#region Public Method

		public void ClearHistory()
		{
			_historyList = new List<Command>();
			_tempHistoryList.Clear();
			_nextUndo = -1;
		}

		public void AddCommandToHistory(Command command)
		{
			// The folder path is set here on each add; Undo, Redo and DeleteHistoryFolder use
			// whatever value the last add left.
			_filePath = string.Format(@"{0}\UNREBACKUP\{1}", System.Windows.Forms.Application.StartupPath, Environment.Common.UxReport.Report.Id);

			// Trimming comes first so a discarded redo tail does not count toward the 100-command
			// limit.
			TrimHistoryList();

			if (_historyList.Count >= 100)
			{
				// Writes the full batch as file _saveLoadFileNum and advances the number;
				// ClearHistory then resets the cursor to -1 so the new command becomes index 0.
				SaveHistoryFile(_filePath);

				ClearHistory();
			}
			_historyList.Add(command);
			_nextUndo++;
		}

		public void DeleteHistoryFolder()
		{
			string dirName = string.Format(@"{0}", _filePath);

			if (System.IO.Directory.Exists(dirName))
			{
				System.IO.Directory.Delete(dirName, true);
			}
		}

		public void Undo()
		{
			
			if (!CanUndo)
			{
				// At the start of a batch, the previous file is loaded. For example, after two
				// saves the number is 2, so 1.HIS is loaded and the number becomes 1.
				if (_nextUndo == -1 && File.Exists(string.Format("{0}\\{1}{2}", _filePath, (_saveLoadFileNum-1), ".HIS")))
				{
					if (_tempHistoryList.Count == 0 || _tempHistoryList == null)
					{
						// Keeps a copy of the newest, unsaved batch so Redo can come back to it
						// after walking through the files.
						_tempHistoryList = _historyList.GetRange(0, _historyList.Count);
					}

					_historyList.Clear();
					LoadHistoryFile(string.Format("{0}\\{1}{2}", _filePath, (_saveLoadFileNum-1), ".HIS"), ref _historyList);
					// The cursor moves to the last loaded command, and execution falls through to
					// undo it.
					_nextUndo = _historyList.Count - 1;					

					_saveLoadFileNum--;
				}
				else
				{
					return;
				}
			}

			Command command = _historyList[_nextUndo];
			command.Undo(_layers);
			_nextUndo--;
		}

		public void Redo()
		{
	
			if (!CanRedo)
			{
				if (File.Exists(string.Format("{0}\\{1}{2}", _filePath, (_saveLoadFileNum+1), ".HIS")))
				{						
					_historyList.Clear();
					LoadHistoryFile(string.Format("{0}\\{1}{2}", _filePath, (_saveLoadFileNum+1), ".HIS"), ref _historyList);
					// -1 makes the step below redo index 0 of the newly loaded batch.
					_nextUndo = -1;

					_saveLoadFileNum++;
				}
				else if (_tempHistoryList.Count > 0)
				{
					_historyList.Clear();
					// No later file exists, so the batch set aside by Undo becomes current again
					// and the copy is emptied.
					_historyList = _tempHistoryList.GetRange(0, _tempHistoryList.Count);
					_tempHistoryList.Clear();
					_nextUndo = -1;

					_saveLoadFileNum++;
				} 
				else
				{
					return;
				}					
			}

			// Redo applies the command just after the cursor, then moves the cursor onto it.
			int nextRedo = _nextUndo + 1;
			Command command = _historyList[nextRedo];
			command.Redo(_layers);
			_nextUndo++;
		} 
	   
		#endregion

		#region Private Method

		private void TrimHistoryList()
		{		   
			if (_historyList.Count == 0)
			{
				return;
			}

			if (_nextUndo == _historyList.Count - 1)
			{
				return;
			}
			// Removes from the end down to the cursor. With 5 commands and cursor 1, indices 4, 3
			// and 2 go.
			for (int i = _historyList.Count - 1; i > _nextUndo; i--)
			{
				_historyList.RemoveAt(i);
			}

			// save file delete
			HistoryFileDelete(_filePath, _saveLoadFileNum, GetFileCountInFolder(_filePath));
			_tempHistoryList.Clear();
		}

		private void SaveHistoryFile(string filePath)
		{

			XmlSerializer xmlSerializer = null; 			
			MemoryStream xmlStream = new MemoryStream();
			MemoryStream CompressMemoryStream = new MemoryStream();
			
			if (!Directory.Exists(filePath))
			{
				Directory.CreateDirectory(filePath);
			}				

			filePath = string.Format("{0}\\{1}{2}", filePath, (_saveLoadFileNum), ".HIS");

			try
			{
				//GZip 압축 이용
				using (GZipStream gzStream = new GZipStream(xmlStream, CompressionMode.Compress, true))
				{					
					xmlSerializer = new XmlSerializer(typeof(List<Command>));
					xmlSerializer.Serialize(gzStream, _historyList);
					gzStream.Close();

					//MemoryStream의 포인터를 위치를 처음으로 되돌림.			
					if (xmlStream != null &&  xmlStream.Position > 0)
					{
						xmlStream.Seek(0, SeekOrigin.Begin);
					}

					// The zip library reads the entry stream on Save, which is why xmlStream is
					// rewound first.
					CompressHIS("HIS", xmlStream, ref CompressMemoryStream);					

					//FileStream을 이용해서 Compress한 MemoryStream을 파일에 저장
					if (CompressMemoryStream != null)
					{
						using (FileStream file = new FileStream(filePath, FileMode.Create))
						{
							CompressMemoryStream.WriteTo(file);
						}
					}
				}

				// The file number advances only after the write succeeded.
				_saveLoadFileNum++;			
			}
			catch (Exception ex)
			{
				throw new Exception("SaveHistoryFile Error", ex);
			}
			finally
			{
				CompressMemoryStream.Flush();
				xmlStream.Close();
				CompressMemoryStream.Close();
				CompressMemoryStream = null;
			}
		}

		private void LoadHistoryFile(string filePath, ref List<Command> loadFileHistory)
		{
			XmlSerializer xmlSerializer = null;

			using (MemoryStream xmlStream = new MemoryStream())
			{
				using (Ionic.Zip.ZipFile compressFile = Ionic.Zip.ZipFile.Read(filePath))
				{
					// Reverses SaveHistoryFile: unzip the first entry, rewind, gunzip, then
					// deserialize into a new list that replaces the caller's reference.
					compressFile[0].Extract(xmlStream);
				}
				
				if (xmlStream != null &&  xmlStream.Position > 0)
				{				
					xmlStream.Seek(0, SeekOrigin.Begin);
				}								

				using (GZipStream gzStream = new GZipStream(xmlStream, CompressionMode.Decompress))
				{				
					xmlSerializer = new XmlSerializer(typeof(List<Command>));
					loadFileHistory = (List<Command>)xmlSerializer.Deserialize(gzStream);
				
				}
			}
		}

		private void CompressHIS(string entryName, MemoryStream xmlStream, ref MemoryStream CompressMemoryStream)
		{
			using (Ionic.Zip.ZipFile compressFile = new Ionic.Zip.ZipFile())
			{
				compressFile.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression;
				compressFile.AddEntry(entryName, xmlStream);
				compressFile.Save(CompressMemoryStream);				
			}		
		}

		private void HistoryFileDelete(string FilePath, int startFileNum, int endFileNum)
		{
			string filePath = string.Empty;

			try
			{
				// The range includes both ends; numbers with no file are skipped.
				for (int i = startFileNum; i <= endFileNum; i++)
				{
					filePath = string.Format("{0}\\{1}{2}", FilePath, i, ".HIS");
					
					if (File.Exists(filePath))
					{
						File.Delete(filePath);
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception(Localization.LocalizationResource.ERRORMSG_DELETEHISTORY, ex);
			}
		}

		private int GetFileCountInFolder(string folderPath)
		{
		   
			int iFileCount = 0;
			DirectoryInfo di = null;

			if (System.IO.Directory.Exists(folderPath))
			{
				di = new DirectoryInfo(folderPath);
				// Counts every file in the folder, not only ".HIS" files.
				iFileCount = di.GetFiles().Length;
			}

			return iFileCount;
		}
	   
		#endregion

	}
}
