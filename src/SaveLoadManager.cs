/*
 * Saves, loads and deletes a single binary-serialized GutsData file under the persistent data
 * path, and reads demo data from a separate folder. Initialize sets a per-user subfolder from the
 * Steam ID when Steam is up, so it must run before the path-building methods. Each operation runs
 * on a worker thread that the caller joins at once, so every call still blocks until it finishes.
 */
using UnityEngine;
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
public class SaveLoadManager : ScriptableObject
{
	/// <summary>
	/// Written by the worker threads and read by the caller after Join returns.
	/// </summary>
	private volatile GutsData loadedgutsData;
	private string gutsDataPath = "/gutsData.dat";
	private string specialPath = string.Empty;
	private string manualDemoDirectory = string.Empty;

	public void Initialize() {
		if(SteamManager.Initialized) {
			specialPath = "/" + Steamworks.SteamUser.GetSteamID().ToString();
		}
		// The demo folder is the data path with " Demo" and then the user subfolder appended, e.g.
		// a specialPath of "/123" gives persistentDataPath + " Demo/123".
		manualDemoDirectory = Application.persistentDataPath + " Demo" + specialPath;
	}

	public bool CheckGutsDemoData() {
		Debug.Log("PATH - " + Application.persistentDataPath);
		if(Directory.Exists(manualDemoDirectory)){
			Debug.Log("FOUND DIRECTORY!! ");
			return true;
		}
		return false;
	}

	public GutsData LoadDemo()
	{
		string path = manualDemoDirectory + gutsDataPath;
		Thread thread = new Thread(new ThreadStart(() => {
			while(true){
				try{
					if(File.Exists(path)) {
						// Load the data
						BinaryFormatter bf = new BinaryFormatter();
						using (FileStream file = File.Open(path, FileMode.Open)) {
							loadedgutsData = (GutsData)bf.Deserialize(file);
							file.Close();
						}
					}
					else{
						loadedgutsData = null;
					}
					break;
				}
				catch(IOException) {
					// File access errors are retried every 500 ms with no limit, so a file that
					// stays locked keeps the caller blocked.
					Debug.Log("Data load failed, retrying...");
					Thread.Sleep(500);
					continue;
				}
				catch(Exception) {
					// A file that cannot be read as a save (corrupt) is not retried: it loads as none.
					loadedgutsData = null;
					break;
				}
			}
		}));
		thread.Start();
		thread.Join();
		return loadedgutsData;
	}
	
	public void Save(GutsData _gutsData)
	{
		// Creates the user subfolder when one is set; without Steam the file sits directly in the
		// data path.
		if (specialPath != string.Empty) if (!Directory.Exists(Application.persistentDataPath + specialPath)) Directory.CreateDirectory(Application.persistentDataPath + specialPath);
		
		string path = Application.persistentDataPath + specialPath + gutsDataPath;
		Thread thread = new Thread(new ThreadStart(() => {
			BinaryFormatter bf = new BinaryFormatter();
			while(true){
				try{
					// Sets the file to be saved
					using (FileStream file = File.Create(path)) {
						// Sends it to be Serialized
						bf.Serialize(file, _gutsData);
						file.Close();
					}
				}
				catch(Exception) {
					Debug.Log("Data Save failed, retrying...");
					Thread.Sleep(500);
				}
				break;
			}
		}));
		thread.Start();
		thread.Join();
	}
	
	public GutsData Load()
	{
		// Same path Save writes to, so Load reads back the last save for the current user
		// subfolder.
		string path = Application.persistentDataPath + specialPath + gutsDataPath;
		Thread thread = new Thread(new ThreadStart(() => {
			while(true){
				try{
					
					if(File.Exists(path)) {
						// Load the data
						BinaryFormatter bf = new BinaryFormatter();
						using (FileStream file = File.Open(path, FileMode.Open)) {
							loadedgutsData = (GutsData)bf.Deserialize(file);
							file.Close();
						}
					}
					else{
						loadedgutsData = null;
					}
					break;
				}
				catch(IOException) {
					Debug.Log("Data load failed, retrying...");
					Thread.Sleep(500);
					continue;
				}
				catch(Exception) {
					// A file that cannot be read as a save (corrupt) is not retried: it loads as none.
					loadedgutsData = null;
					break;
				}
			}
		}));
		thread.Start();
		thread.Join();
		return loadedgutsData;
	}
	
	public void Delete()
	{
		string path = Application.persistentDataPath + specialPath + gutsDataPath;
		
		Thread thread = new Thread(new ThreadStart(() => {
			while(true){
				try{
					// A missing file counts as done; any failure to delete is retried every 500
					// ms.
					if(File.Exists(path)) File.Delete(path);
					break;
				}
				catch(Exception) {
					Debug.Log("Data delete failed, retrying...");
					Thread.Sleep(500);
					continue;
				}
			}
		}));
		thread.Start();
		thread.Join();
	}
}
