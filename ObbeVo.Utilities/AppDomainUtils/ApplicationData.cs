/*
 * Builds, and often creates, file and folder paths under the user's roaming application-data
 * folder, and in one case the local one, then reads and writes XML through Serializer at those
 * paths. The product and subproduct folder names come from ConfigAppDomain values, with defaults
 * from Resources. A value stored under the key ending in _HACK replaces the subproduct name, so
 * results depend on what ConfigAppDomain.InitAppDomain stored before the call. Most path methods
 * end in a shared existing-file step driven by FileExistsAction. The XML, delete, rename and copy
 * helpers resolve their names through GetFileName, and two methods edit the host application's
 * library paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ObbeVo.Utilities.SerializationUtils;
using ObbeVo.Utilities.Properties;

namespace ObbeVo.Utilities.AppDomainUtils
{
    public class ApplicationData
    {
        /// <summary>
        /// Chooses what a path method does when the computed file already exists. None returns the
        /// existing path and Delete removes the file first. AddIndex returns the first free name
        /// with 1, 2, and so on inserted before the extension. DeleteOrAddIndex tries to delete and
        /// falls back to indexing only if the delete throws.
        /// </summary>
        public enum FileExistsAction
        {
            None,
            Delete,
            DeleteOrAddIndex,
            AddIndex
        }

        /// <summary>
        /// Maps the flag to Delete or None, so the indexing actions are reachable only through the
        /// enum overload.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Same mapping to Delete or None, for the folder that has the product level and no
        /// subproduct level.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Gives the same product\subproduct folder that GetFileName writes into, but creates
        /// nothing.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string defaultProductFolder = ObbeVo.Utilities.Properties.Resources.ApplicationData_ProductC73;
            string defaultSubProductFolder = ObbeVo.Utilities.Properties.Resources.ApplicationData_SubProductC73;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductC73", defaultProductFolder);
            string subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductC73", defaultSubProductFolder);
            // Any value stored under the _HACK key replaces the subproduct name; when none is
            // stored, the name read on the line above stays.
            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductC73_HACK", subProductFolder);


            string folderThisProject = System.IO.Path.Combine(productFolder, subProductFolder);

            return System.IO.Path.Combine(appDataFolder, folderThisProject);
        }
        /// <summary>
        /// Appends folderName to the product\subproduct folder and, unless createIfNotExist is
        /// false, creates it through InputOutputUtilities when it is missing.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            string appDataFolder = GetApplicationDataAndToolFolder();

            appDataFolder = System.IO.Path.Combine(appDataFolder, folderName);

            if (createIfNotExist)
            {
                if (!InputOutputUtilities.DirectoryExists(appDataFolder))
                {
                    InputOutputUtilities.CreateDirectory(appDataFolder);
                }
            }
            return appDataFolder;
        }


        /// <summary>
        /// The tool name takes the place of the subproduct level, giving roaming\product\toolName.
        /// Creation is off by default here, unlike GetFolderInApplicationDataAndToolFolder.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string defaultProductFolder = ObbeVo.Utilities.Properties.Resources.ApplicationData_ProductC73;
            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductC73", defaultProductFolder);
            string productToolFolder = System.IO.Path.Combine(productFolder, toolName);
            string folderThisProject = System.IO.Path.Combine(appDataFolder, productToolFolder);

            if (createIfNotExist)
            {
                if (!InputOutputUtilities.DirectoryExists(folderThisProject))
                {
                    InputOutputUtilities.CreateDirectory(folderThisProject);
                }
            }

            return folderThisProject;
        }

        /// <summary>
        /// Reads no configured names: both parts go straight under roaming application data, and
        /// nothing is created.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), t4rName, toolWithVersionName);
        }

        /// <summary>
        /// Product folder only, with no subproduct level and no folder creation.
        /// </summary>
        public static string GetApplicationData()
        {
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string defaultProductFolder = ObbeVo.Utilities.Properties.Resources.ApplicationData_ProductC73;
            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductC73", defaultProductFolder);
            return System.IO.Path.Combine(appDataFolder, productFolder);
        }


        /// <summary>
        /// Main resolver behind the XML, delete, rename and copy helpers. FileName may carry
        /// subfolders; these are joined under product\subproduct, and every missing level is
        /// created before the existing-file step runs.
        /// </summary>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            // The name as returned by PrepareFileName is what the result and any indexed names are
            // built from.
            FileName = StringUtils.PrepareFileName(FileName);
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string defaultProductFolder = ObbeVo.Utilities.Properties.Resources.ApplicationData_ProductC73;
            string defaultSubProductFolder = ObbeVo.Utilities.Properties.Resources.ApplicationData_SubProductC73;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductC73", defaultProductFolder);
            string subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductC73", defaultSubProductFolder);
            subProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductC73_HACK", subProductFolder);

            string folderThisProject = System.IO.Path.Combine(productFolder, subProductFolder);
            string filepath = System.IO.Path.Combine(folderThisProject, FileName);

            // Splitting the joined path again moves any folders inside FileName into
            // folderThisProject. Example: product P, subproduct S and FileName a\b.xml give
            // shortname b.xml and folderThisProject P\S\a.
            string shortname = System.IO.Path.GetFileName(filepath);
            folderThisProject = System.IO.Path.GetDirectoryName(filepath);
            string filepathShort = System.IO.Path.Combine(appDataFolder, folderThisProject);
            if (!Directory.Exists(filepathShort))
            {
                // Creates each level in order from the application-data root, here P, then P\S,
                // then P\S\a, and skips levels that exist.
                string[] s_Folders = folderThisProject.Split('\\');
                string dir = appDataFolder;
                foreach (string s_Folder in s_Folders)
                {
                    dir = System.IO.Path.Combine(dir, s_Folder);
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                }
            }
            // Rebuilt with a literal backslash from the full folder and the bare file name.
            string fileName = filepathShort + "\\" + shortname;

            if (System.IO.File.Exists(fileName))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fileName);
                        break;
                    // The delete is tried first. Only if it throws does the code search for a free
                    // indexed name, and the file that could not be deleted stays in place.
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            System.IO.File.Delete(fileName);
                        }
                        catch (Exception ex)
                        {
                            // Example: b.xml cannot be deleted, so b1.xml is tried, then b2.xml,
                            // until one does not exist. The result sits in filepathShort, which
                            // already holds the subfolders from FileName.
                            int findex = 1;
                            do
                            {
                                var filename_Alt = System.IO.Path.GetFileNameWithoutExtension(FileName) + findex.ToString() + System.IO.Path.GetExtension(FileName);
                                fileName = System.IO.Path.Combine(filepathShort, filename_Alt);
                                findex++;
                            } while (System.IO.File.Exists(fileName));
                        }
                        break;
                    // Never deletes. The search starts at index 1 because the plain name is taken,
                    // and the first free indexed name is returned; no file is created at that
                    // path.
                    case FileExistsAction.AddIndex:
                        {
                            int findex = 1;
                            do
                            {
                                var filename_Alt = System.IO.Path.GetFileNameWithoutExtension(FileName) + findex.ToString() + System.IO.Path.GetExtension(FileName);
                                fileName = System.IO.Path.Combine(filepathShort, filename_Alt);
                                findex++;
                            } while (System.IO.File.Exists(fileName));
                        }
                        break;
                    // None leaves the existing file in place and returns its path.
                    default:


                        break;
                }


            }

            return fileName;
        }

        /// <summary>
        /// Uses the local rather than the roaming application-data folder, and takes the folder
        /// from the caller. Only Delete is acted on; every other action returns the existing file's
        /// path unchanged.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);


            string filepathShort = System.IO.Path.Combine(appDataFolder, Folder);
            if (!System.IO.Directory.Exists(filepathShort))
            {
                // Folder is split on backslashes, and each level is created in turn from the local
                // root. For example, A\B creates A and then A\B.
                string[] s_Folders = Folder.Split('\\');
                string dir = appDataFolder;
                for (int i = 0; i <= s_Folders.Length - 1; i++)
                {
                    string s_Folder = s_Folders[i];
                    dir = dir + "\\" + s_Folder;
                    if (!System.IO.Directory.Exists(dir))
                    {
                        System.IO.Directory.CreateDirectory(dir);
                    }
                }
            }
            string fileName = System.IO.Path.Combine(filepathShort, FileName);

            if (System.IO.File.Exists(fileName))
            {
                if (fileExistsAction == FileExistsAction.Delete)
                {
                    InputOutputUtilities.DeleteFile(fileName);
                }
            }

            return fileName;
        }

        /// <summary>
        /// Folder is an explicit base, and FileName may hold subfolders below it; indexed names
        /// keep those subfolders through GetDirectoryName.
        /// </summary>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            string filepathShort = Folder;
            // This whole creation block runs only when Folder itself does not exist.
            if (!System.IO.Directory.Exists(filepathShort))
            {
                string[] s_Folders = FileName.Split('\\');
                string dir = Folder;
                if (!string.IsNullOrEmpty(Folder))
                {
                    System.IO.Directory.CreateDirectory(Folder);
                }
                // Stops before the last segment of FileName, which is the file itself. For
                // FileName a\b\c.xml it creates Folder\a and then Folder\a\b.
                for (int i = 0; i <= s_Folders.Length - 2; i++)
                {
                    string s_Folder = s_Folders[i];
                    dir = dir + "\\" + s_Folder;
                    if (!System.IO.Directory.Exists(dir))
                    {
                        System.IO.Directory.CreateDirectory(dir);
                    }
                }
            }
            string fileName = filepathShort + "\\" + FileName;

            if (System.IO.File.Exists(fileName))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fileName);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            System.IO.File.Delete(fileName);
                        }
                        catch (Exception ex)
                        {
                            int findex = 1;
                            do
                            {
                                var filename_Alt = System.IO.Path.GetFileNameWithoutExtension(FileName) + findex.ToString() + System.IO.Path.GetExtension(FileName);
                                // Example: FileName sub\r.xml, with r.xml not deletable, gives
                                // Folder\sub\r1.xml, then r2.xml, and so on until a name is free.
                                fileName = System.IO.Path.Combine(filepathShort, System.IO.Path.GetDirectoryName(FileName), filename_Alt);
                                findex++;
                            } while (System.IO.File.Exists(fileName));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        {
                            int findex = 1;
                            do
                            {
                                var filename_Alt = System.IO.Path.GetFileNameWithoutExtension(FileName) + findex.ToString() + System.IO.Path.GetExtension(FileName);
                                fileName = System.IO.Path.Combine(filepathShort, System.IO.Path.GetDirectoryName(FileName), filename_Alt);
                                findex++;
                            } while (System.IO.File.Exists(fileName));
                        }
                        break;
                    default:
                        break;
                }
            }

            return fileName;
        }

        /// <summary>
        /// Returns only the configured product folder name, not a full path.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string defaultProductFolder = ObbeVo.Utilities.Properties.Resources.ApplicationData_ProductC73;

            return ConfigAppDomain.GetValue("ApplicationData_ProductC73", defaultProductFolder);
        }
        /// <summary>
        /// Creates each missing level of FolderName under Folder and returns the combined path.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            string fullFolder = System.IO.Path.Combine(Folder, FolderName);

            if (!System.IO.Directory.Exists(fullFolder))
            {
                // Example: FolderName x\y under Folder D creates D\x and then D\x\y, skipping any
                // that exist.
                string[] s_Folders = FolderName.Split('\\');
                string dir = Folder;
                for (int i = 0; i <= s_Folders.Length - 1; i++)
                {
                    string s_Folder = s_Folders[i];
                    dir = dir + "\\" + s_Folder;
                    if (!System.IO.Directory.Exists(dir))
                    {
                        System.IO.Directory.CreateDirectory(dir);
                    }
                }
            }
            return fullFolder;
        }



        /// <summary>
        /// Works like GetFileName but is rooted at the product folder without the subproduct level.
        /// FileName is not passed through PrepareFileName, and subfolders inside FileName are not
        /// created here.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string defaultProductFolder = ObbeVo.Utilities.Properties.Resources.ApplicationData_ProductC73;

            string productFolder = ConfigAppDomain.GetValue("ApplicationData_ProductC73", defaultProductFolder);

            string folderThisProject = System.IO.Path.Combine(appDataFolder, productFolder);

            if (!System.IO.Directory.Exists(folderThisProject))
            {
                // The product name may itself span several levels, and each one is created in
                // order from the application-data root.
                string[] s_Folders = productFolder.Split('\\');
                string dir = appDataFolder;
                for (int i = 0; i <= s_Folders.Length - 1; i++)
                {
                    string s_Folder = s_Folders[i];
                    dir = dir + "\\" + s_Folder;
                    if (!System.IO.Directory.Exists(dir))
                    {
                        System.IO.Directory.CreateDirectory(dir);
                    }
                }
            }
            string fileName = folderThisProject + "\\" + FileName;

            if (System.IO.File.Exists(fileName))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fileName);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            System.IO.File.Delete(fileName);
                        }
                        catch (Exception ex)
                        {
                            int findex = 1;
                            do
                            {
                                var filename_Alt = System.IO.Path.GetFileNameWithoutExtension(FileName) + findex.ToString() + System.IO.Path.GetExtension(FileName);
                                fileName = System.IO.Path.Combine(folderThisProject, System.IO.Path.GetDirectoryName(FileName), filename_Alt);
                                findex++;
                            } while (System.IO.File.Exists(fileName));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        {
                            int findex = 1;
                            do
                            {
                                var filename_Alt = System.IO.Path.GetFileNameWithoutExtension(FileName) + findex.ToString() + System.IO.Path.GetExtension(FileName);
                                fileName = System.IO.Path.Combine(folderThisProject, System.IO.Path.GetDirectoryName(FileName), filename_Alt);
                                findex++;
                            } while (System.IO.File.Exists(fileName));
                        }
                        break;
                    default:
                        break;
                }
            }

            return fileName;
        }

        /// <summary>
        /// An existing file at the resolved path is deleted before the write, through the Delete
        /// action of GetFileName.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            string fileName = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, fileName);
        }

        /// <summary>
        /// Uses the caller's product and subproduct names instead of the configured ones. The
        /// folder is created as needed, and an existing file is deleted before the write.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            string folderThisProject = System.IO.Path.Combine(productFolder, subProductFolder);
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string filepathShort = System.IO.Path.Combine(appDataFolder, folderThisProject);
            if (!Directory.Exists(filepathShort))
            {
                string[] s_Folders = folderThisProject.Split('\\');
                string dir = appDataFolder;
                foreach (string s_Folder in s_Folders)
                {
                    dir = dir + "\\" + s_Folder;
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                }
            }

            // GetFullPath with Delete removes an existing file. sFileName is joined with a
            // backslash, and any subfolders it contains are not created.
            string fileName = GetFullPath(filepathShort, sFileName, FileExistsAction.Delete);

            Serializer.SerializeXml(oSerializationObject, fileName);
        }

        public static void DeleteFile(string sFileName)
        {
            // GetFileName with true already deletes an existing file while it resolves the path;
            // the outer call then gets that same path.
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            // Resolving without deleting still creates any missing folders. A file that does not
            // exist gives null rather than an exception.
            string fileName = GetFileName(sFileName, false);
            if (File.Exists(fileName))
            {
                return Serializer.DeserializeXml(oSerializationClass, fileName, false, false);
            }
            return null;
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            // Reads from the product\subproduct folder the caller gives. This path creates no
            // folders, and a missing file gives null.
            string folder = System.IO.Path.Combine(productFolder, subProductFolder);
            string fileName = GetFullPath(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), folder), sFileName, FileExistsAction.None);
            if (File.Exists(fileName))
            {
                return Serializer.DeserializeXml(oSerializationClass, fileName, false, false);
            }
            return null;
        }

        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            // Returns the path only; nothing is created or deleted.
            string folder = System.IO.Path.Combine(productFolder, subProductFolder);
            return GetFullPath(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), folder), sFileName, FileExistsAction.None);
        }

        /// <summary>
        /// Joins folder and FileName with a backslash and applies the existing-file action; no
        /// folders are created. Example: folder C:\D and FileName f.xml with AddIndex, when f.xml
        /// exists, give C:\D\f1.xml or the next free index.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            string fileName = folder + "\\" + FileName;

            if (File.Exists(fileName))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fileName);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            System.IO.File.Delete(fileName);
                        }
                        catch (Exception ex)
                        {
                            int findex = 1;
                            do
                            {
                                var filename_Alt = System.IO.Path.GetFileNameWithoutExtension(FileName) + findex.ToString() + System.IO.Path.GetExtension(FileName);
                                fileName = System.IO.Path.Combine(folder, System.IO.Path.GetDirectoryName(FileName), filename_Alt);
                                findex++;
                            } while (System.IO.File.Exists(fileName));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        {
                            int findex = 1;
                            do
                            {
                                var filename_Alt = System.IO.Path.GetFileNameWithoutExtension(FileName) + findex.ToString() + System.IO.Path.GetExtension(FileName);
                                fileName = System.IO.Path.Combine(folder, System.IO.Path.GetDirectoryName(FileName), filename_Alt);
                                findex++;
                            } while (System.IO.File.Exists(fileName));
                        }
                        break;
                    default:
                        break;
                }
            }
            return fileName;
        }

        /// <summary>
        /// Проверка прав на запись в папку ApplicationData
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // Uses the Resources names directly rather than the ConfigAppDomain values, so it can
            // probe a different folder from the one GetFileName uses.
            string folder = System.IO.Path.Combine(Resources.ApplicationData_ProductC73, Resources.ApplicationData_SubProductC73);            
            string exsFolder = System.IO.Path.Combine(appDataFolder, folder);
            string file = exsFolder + "\\test_Permissions.txt";
            // Probes by creating, writing and deleting test_Permissions.txt, and any exception
            // counts as no permission. When the product\subproduct folder is missing, the
            // application-data root is probed instead.
            if (System.IO.Directory.Exists(exsFolder))
            {
                try
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(file, FileMode.Create))
                    {
                        using (System.IO.TextWriter tw = new System.IO.StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }
                    System.IO.File.Delete(file);
                }
                catch (System.UnauthorizedAccessException ex)
                {
                    return false;
                }
                catch(Exception _ex)
                {
                    return false;
                }
            }
            else
            {
                file = appDataFolder + "\\test_Permissions.txt";
                try
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(file, FileMode.Create))
                    {
                        using (System.IO.TextWriter tw = new System.IO.StreamWriter(fs))
                        {
                            tw.WriteLine("sometext");
                        }
                    }
                    System.IO.File.Delete(file);
                }
                catch (System.UnauthorizedAccessException ex)
                {
                    return false;
                }
                catch (Exception _ex)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Проверка прав на запись в указанную папку
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string file = folder + "\\test_Permissions.txt";
            // A folder that does not exist returns true without a probe. Otherwise the same
            // write-and-delete test decides the result.
            if (System.IO.Directory.Exists(folder))
            {
                try
                {
                    using (System.IO.FileStream fs = new System.IO.FileStream(file, FileMode.Create))
                    {
                        using (System.IO.TextWriter tw = new System.IO.StreamWriter(fs))
                        {
                            tw.WriteLine("some text");
                        }
                    }
                    System.IO.File.Delete(file);
                }
                catch (System.UnauthorizedAccessException ex)
                {
                    return false;
                }
                catch (Exception _ex)
                {
                    return false;
                }
            }
            return true;
        }



        /// <summary>
        /// Same as the two-argument DeserializeXml, but every exception returns null, including one
        /// thrown while resolving and creating the path.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                string fileName = GetFileName(sFileName, false);
                if (File.Exists(fileName))
                {
                    return Serializer.DeserializeXml(oSerializationClass, fileName, false, false);
                }
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// Takes a full path and creates nothing. The flag is passed to Serializer as its fourth
        /// argument, and a missing file gives null.
        /// </summary>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {

            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }

            return null;
        }


        public static string GetFilePath(string sFileName)
        {
            // Resolving without deleting still creates any missing folders, so this call is not
            // read-only.
            return GetFileName(sFileName, false);
        }


        /// <summary>
        /// Copies and then deletes rather than moving. The copy overwrites an existing target, so
        /// the target is kept when the old file is missing. Failures are ignored, and if only the
        /// delete fails, both files remain.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                // Both names go through GetFileName without deleting, so both land under the
                // configured product\subproduct folder, with their subfolders created.
                string fileNameOld = GetFileName(pathOld, false);
                string fileNameNew = GetFileName(pathNew, false);
                System.IO.File.Copy(fileNameOld, fileNameNew, true);
                System.IO.File.Delete(fileNameOld);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Сохранение по пути fullPath (полный путь с именем файла)
        /// </summary>
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Возвращает папку ApplicationData с указанным продуктом и компонентом.
        /// </summary>
        /// <param name="productFolder">Продукт</param>
        /// <param name="subProductFolder">Компонент</param>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string folder = System.IO.Path.Combine(productFolder, subProductFolder);
            // Combines the given names under roaming application data, with no config lookup and
            // no folder creation.
            return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), folder);
        }


        /// <summary>
        /// Удаление файла
        /// </summary>
        /// <param name="fullPath">полный путь с именем файла</param>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                // Any failure, such as a locked or missing folder, is ignored and the caller is
                // not told.
                File.Delete(fullPath);
            }
            catch (Exception ex)
            {
            }
        }





        /// <summary>
        /// The destination sits under product\subproduct, and an existing file there is
        /// overwritten. Any failure returns an empty string instead of throwing, so callers need to
        /// check for empty.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            // Resolved outside the try, so any exception from GetFileName while it creates folders
            // still reaches the caller.
            string destFileName = GetFileName(destinationFileName, false);
            try
            {
                System.IO.File.Copy(sourceFullFileName, destFileName, true);
                return destFileName;
            }
            catch
            {
            }
            return String.Empty;
        }

        public static void SetLibraryPaths(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
            // Clears earlier entries for this name first, then stores the path under the key with
            // the prefix T4B and a space.
            RemoveFromLibraryPath(application, displayName);

            var oLibraryPaths = application.ControlledApplication.GetLibraryPaths();
            displayName = "T4B " + displayName;
            foreach (var oLibraryPath in oLibraryPaths)
            {
                // If the prefixed key is still present, an equal path writes nothing and a
                // different one is replaced and written back. Either way the method returns at
                // once, so the loop stops enumerating the collection it just changed.
                if (oLibraryPath.Key.Equals(displayName))
                {
                    if (!oLibraryPath.Value.Equals(libraryPath))
                    {
                        oLibraryPaths.Remove(oLibraryPath);
                        oLibraryPaths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(oLibraryPaths);
                    }
                    return;
                }
            }
            // No entry matched, so the new one is added and the whole set is written back.
            oLibraryPaths.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(oLibraryPaths);
        }


        public static void RemoveLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
        }

        public static void RemoveFromLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName)
        {
            try
            {
                var oLibraryPaths = application.ControlledApplication.GetLibraryPaths();

                // Removes the entries stored under displayName as given, under the T4B prefix and
                // under the T4R prefix. The set is written back only if at least one of them was
                // found, and errors are ignored.
                string searchDisplname = "T4B " + displayName;
                bool isChanged = false;
                if (oLibraryPaths.ContainsKey(displayName))
                {
                    oLibraryPaths.Remove(displayName);
                    isChanged = true;
                }
                if (oLibraryPaths.ContainsKey(searchDisplname))
                {
                    oLibraryPaths.Remove(searchDisplname);
                    isChanged = true;
                }
                searchDisplname = "T4R " + displayName;


                if (oLibraryPaths.ContainsKey(searchDisplname))
                {
                    oLibraryPaths.Remove(searchDisplname);
                    isChanged = true;
                }

                if (isChanged)
                {
                    application.ControlledApplication.SetLibraryPaths(oLibraryPaths);
                }
            }
            catch
            {
            }
        }
    }
}
