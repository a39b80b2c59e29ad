/*
 * Implements a set of administrative actions, each a public static method taking a
 * string-to-string parameter map, that set up and maintain translation data such as directions,
 * dictionaries, memories, topics, databases, users and statistical models. Three lazily created
 * static DataManager instances are shared by all actions: two on the main database, one of which
 * ignores the license, and one on the ED database. Many actions pick one of these from an optional
 * "db" parameter and then read their other inputs through Parameters. Several actions call others
 * with parameter maps they build or change, for example the folder imports and the SMT model
 * installer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Net;
using System.IO;
using System.DirectoryServices;
using System.Text.RegularExpressions;

using CSharpTest.Net.Collections;

using Promt;
using Promt.Data;
using Promt.Data.Extensions;
using Promt.Data.Service;
using Promt.Data.DbsClient;
using Promt.Providers;
using Promt.Parsers;
using System.Globalization;
using System.Threading.Tasks;
using System.Reflection;
using Promt.Addins;

using ActionMan.Utils;

namespace ActionMan
{
    public class KernelActions
    {
        #region Common
        /// <summary>
        /// Name passed to Assembly.Load when GenerateFdiNet resolves its language detector by
        /// reflection.
        /// </summary>
        private const string assemblyPromtTranslation = "Promt.Translation";

        /// <summary>
        /// Backing field for DataManager. It is created on first read of the property and then
        /// reused by every later action in the process.
        /// </summary>
        private static DataManager _man;
        public static DataManager DataManager
        {
            get
            {
                // The null check is not locked, so this lazy creation assumes actions run on one
                // thread at a time.
                if (_man == null)
                {
                    // Bound to the built-in system principal and the main database connection
                    // string.
                    _man = new DataManager(
                        BuildinPrincipals.SystemId,
                        ProgramLib.GetDbInfo(Db.Main).CS
                    );
                }
                return _man;
            }
        }

        /// <summary>
        /// Backing field for RawDataManager, a second main-database manager kept apart so that its
        /// license flag does not affect DataManager.
        /// </summary>
        private static DataManager _rawman;
        public static DataManager RawDataManager
        {
            get
            {
                if (_rawman == null)
                {
                    _rawman = new DataManager(
                        BuildinPrincipals.SystemId,
                        ProgramLib.GetDbInfo(Db.Main).CS
                    );
                    // Set once at creation. SyncDataTRRU is the only shown user of this manager.
                    _rawman.IgnoreLicense = true;
                }
                return _rawman;
            }
        }

        /// <summary>
        /// Backing field for EDDataManager, the manager selected when an action's "db" parameter
        /// parses to Db.ED.
        /// </summary>
        private static DataManager _EDman;
        public static DataManager EDDataManager
        {
            get
            {
                if (_EDman == null)
                {
                    _EDman = new DataManager(
                        BuildinPrincipals.SystemId,
                        ProgramLib.GetDbInfo(Db.ED).CS
                    );
                }
                return _EDman;
            }
        }

        /// <summary>
        /// The type initializer runs before the first static member is used, so the configuration
        /// data path is set before any of the three managers is constructed.
        /// </summary>
        static KernelActions()
        {
            Promt.Configuration.ConfigurationManager.DataPath = ProgramLib.DataFolder;
        }

        #endregion

        #region Directions
        /// <summary>
        /// Registers a translation direction as hidden. Returns at once if a direction with the
        /// same id is already visible to the system user, so repeating the call is harmless. How
        /// the direction is set up depends on the "origin" parameter.
        /// </summary>
        public static void AddDirection(Dictionary<string, string> prms)
        {
            // Enum.Parse is called here without ignoreCase, so "db" must match the enum member's
            // case exactly. It defaults to the main database.
            var db = (Db)Enum.Parse(typeof(Db), Parameters.GetOptional(prms, "db", Db.Main.ToString()));
            var dm = (db == Db.ED) ? EDDataManager : DataManager;
            int dirId = Parameters.GetDirId(prms);
            // Only directions returned for the current user are checked, so a direction that
            // exists but is not visible to that user is set up again.
            if (dm.GetDirectionsForUser().Any(direction => direction.Id == dirId))
                return;
            // Origin is parsed case-insensitively and defaults to Native. A value that matches no
            // member throws ArgumentException.
            DirectionOrigin origin = (DirectionOrigin)Enum.Parse(typeof(DirectionOrigin), Parameters.GetOptional(prms, "origin", "Native"), ignoreCase: true);
            switch (origin)
            {
                case DirectionOrigin.Native:
                    dm.SetupDirection(dirId: dirId,
                                      origin: origin,
                                      genDictPath: null,
                                      flexPath: null,
                                      hided: true,
                                      keyboard: null
                                        );
                    // The optional provider name is upper-cased and written into the direction's
                    // capabilities after the direction exists, because the capabilities are read
                    // back from the new direction.
                    if (prms.ContainsKey("provider"))
                    {
                        var dirCaps = dm.GetDirectionCaps(dirId);
                        dirCaps.Provider = Parameters.Get(prms, "provider").ToUpper();
                        dm.UpdateDirectionCaps(dirId, dirCaps);
                    }
                    break;
                // Prompt-origin directions take their files from the "path" folder. Each file name
                // is the base name plus a dot plus the direction's prefix, for example "gendict."
                // followed by that prefix.
                case DirectionOrigin.Prompt:
                    var path = Parameters.GetPath(prms);
                    var dr = dirId.DirIdToPrefix();
                    dm.SetupDirection(dirId: dirId,
                                      origin: origin,
                                      genDictPath: Path.Combine(path, "gendict." + dr),
                                      flexPath: Path.Combine(path, "flex." + dr),
                                      hided: true,
                                      keyboard: null
                                        );
                    break;
                // RuleBase and Smt directions are set up with no files. Any other origin value
                // falls through the switch and nothing is created.
                case DirectionOrigin.RuleBase:
                case DirectionOrigin.Smt:
                    dm.SetupDirection(dirId: dirId,
                                      origin: origin,
                                      genDictPath: null,
                                      flexPath: null,
                                      hided: true,
                                      keyboard: null
                                        );
                    break;
            }
        }

        /// <summary>
        /// Reads the non-public AllDirections property of the manager through reflection and
        /// returns the ids. If the property is absent, GetProperty returns null and the next line
        /// throws NullReferenceException.
        /// </summary>
        private static int[] GetAllDirections(DataManager dm)
        {
            var propertyInfo = dm.GetType().GetProperty("AllDirections", BindingFlags.NonPublic | BindingFlags.Instance);
            var allDirections = propertyInfo.GetValue(dm, null);
            return (allDirections as DirectionInfo[]).Select(x => x.Id).ToArray();
        }

        /// <summary>
        /// Creates every missing cross direction between source languages that appear in existing
        /// directions. It tries pivots in this order: English, Russian, Russian then English,
        /// English then Russian. A pivot qualifies only if each of its legs is an existing
        /// non-RuleBase direction. One-pivot crosses get only the direction itself. Two-pivot
        /// crosses also get a general topic whose cross chain lists each leg's general topic.
        /// </summary>
        public static void AddAllCrossDirections(Dictionary<string, string> prms)
        {
            var dm = DataManager;
            var allDirections = GetAllDirections(dm);
            // The set of allowed legs: directions at start whose origin is not RuleBase. It is
            // computed once, so crosses created in this loop, which are RuleBase anyway, never
            // serve as legs for later crosses.
            var hideDirectionsAtStart = allDirections.Where(x => dm.GetDirectionInfo(x, di => di.Origin != DirectionOrigin.RuleBase)).ToArray();
            var sources = allDirections.Select(x => x.GetSourceSlid()).Distinct().ToArray();
            // Formats a chain of direction ids as their RFC prefixes joined by "+", used only in
            // the trace lines.
            Func<int[], string> mkStr = x => string.Join("+", x.Select(dirId => dirId.DirIdToRFCPrefix()));
            foreach (var inLang in sources)
            {
                foreach (var toLang in sources.Where(x => x != inLang))
                {
                    var direction = inLang.MakeDirId(toLang);
                    // Pairs that already exist as directions, of any origin, are skipped.
                    if (!allDirections.Contains(direction))
                    {
                        int[] intermDirs;
                        intermDirs = new[] { inLang.MakeDirId(Slid.En), Slid.En.MakeDirId(toLang) };
                        // Except leaves the legs that are not allowed. If none are left, both legs
                        // exist as non-RuleBase directions and the English pivot is used. Example:
                        // Ge→En and En→Fr both exist and are not RuleBase, so Ge→Fr is created
                        // through English.
                        if (!(intermDirs.Except(hideDirectionsAtStart)).Any())
                        {
                            dm.SetupDirection(direction, DirectionOrigin.RuleBase);
                            ProgramLib.TraceLine(string.Format("{0}: {1}", direction.DirIdToRFCPrefix(), mkStr(intermDirs)));
                            continue;
                        }
                        intermDirs = new[] { inLang.MakeDirId(Slid.Ru), Slid.Ru.MakeDirId(toLang) };
                        if (!(intermDirs.Except(hideDirectionsAtStart)).Any())
                        {
                            dm.SetupDirection(direction, DirectionOrigin.RuleBase);
                            ProgramLib.TraceLine(string.Format("{0}: {1}", direction.DirIdToRFCPrefix(), mkStr(intermDirs)));
                            continue;
                        }
                        // Two-pivot chains of three legs. The Ru→En→target chain is preferred over
                        // En→Ru→target when both qualify.
                        var intermDirs2 = new[] { inLang.MakeDirId(Slid.Ru), Slid.Ru.MakeDirId(Slid.En), Slid.En.MakeDirId(toLang) };
                        var intermDirs1 = new[] { inLang.MakeDirId(Slid.En), Slid.En.MakeDirId(Slid.Ru), Slid.Ru.MakeDirId(toLang) };
                        intermDirs = (!(intermDirs2.Except(hideDirectionsAtStart)).Any()) ? intermDirs2
                                : (!(intermDirs1.Except(hideDirectionsAtStart)).Any()) ? intermDirs1 : null;
                        if (intermDirs != null)
                        {
                            dm.SetupDirection(direction, origin: DirectionOrigin.RuleBase);
                            // The general topic is created explicitly before its data is read
                            // back, because the cross chain is stored in that topic's data.
                            var topic = new TopicInfo()
                            {
                                Guid = Guid.NewGuid(),
                                DirId = direction,
                                Name = TopicInfo.GeneralTopicName,
                                Type = TopicType.System,
                            };
                            dm.CreateTopic(topic);
                            var topicInfo = dm.GetGeneralTopicInfo(direction);
                            var topicData = dm.GetTopicData(direction, topicInfo.Guid);
                            // Each chain entry pairs a leg's direction id with that leg's general
                            // topic Guid. GetGeneralTopicInfo is assumed to succeed for each leg.
                            topicData.SetCrossChain(intermDirs.Select(x => new KeyValuePair<int, Guid>(x, dm.GetGeneralTopicInfo(x).Guid)).ToArray());
                            dm.UpdateTopicData(direction, topicInfo.Guid, topicData);
                            ProgramLib.TraceLine(string.Format("{0}: {1}", direction.DirIdToRFCPrefix(), mkStr(intermDirs)));
                            continue;
                        }
                        else
                        {
                            // No pivot qualified. The pair is only traced and the loop goes on to
                            // the next target.
                            ProgramLib.TraceLine("Cross not created: " + direction.DirIdToPrefix());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes a direction if it is visible to the system user. An unknown id returns without
        /// error.
        /// </summary>
        public static void RemoveDirection(Dictionary<string, string> prms)
        {
            int dirId = Parameters.GetDirId(prms);
            if (DataManager.GetDirectionsForUser().All(direction => direction.Id != dirId))
                return;
            DataManager.RemoveDirection(dirId, true);
        }


        #endregion

        #region DirectionServices

        /// <summary>
        /// Attaches services to a direction, but only if the direction has none yet. Once any
        /// service is attached, later calls do nothing.
        /// </summary>
        public static void AddDirectionService(Dictionary<string, string> prms)
        {
            int dirId = Parameters.GetDirId(prms);
            var services = DataManager.GetServicesInfo();
            if (DataManager.GetDirectionServices(dirId).Length == 0)
            {
                // The service name is lower-cased and compared with each service's lower-cased
                // name. Every service with that name is added, and a name that matches none adds
                // nothing without error.
                var serviceName = Parameters.Get(prms, "service").ToLower();
                // The wildcard adds every registered service whose IsSmt flag is false.
                if (serviceName == "*")
                {
                    foreach (var service in services)
                    {
                        if (!service.IsSmt)
                            DataManager.AddDirectionService(dirId, service.Id, true);
                    }
                }
                else
                {
                    foreach (var service in services)
                    {
                        if (service.Name.ToLower() == serviceName)
                        {
                            DataManager.AddDirectionService(dirId, service.Id, true);
                        }
                    }
                }
            }
        }
        #endregion

        #region AboutParsers

        /// <summary>
        /// Создание парсеров для указанного направления в БД.
        /// </summary>
        public static void AddParsersToDb(Dictionary<string, string> prms)
        {
            // The parser's Id is the direction's source language value cast to short, and its Name
            // is that language's enum name. A second call for a direction with the same source
            // builds a parser with the same Id.
            int dirId = Parameters.GetDirId(prms);
            DataManager.AddParsers(new[] { new ParserInfo { Id = (short)dirId.GetSource(), DirId = dirId, Name = dirId.GetSource().ToString(), Guid = Guid.NewGuid() } });
        }

        #endregion
        #region AboutOntology

        /// <summary>
        /// Создание основной онтологии из тхт-файла.
        /// </summary>
        public static void ImportBasicOntologyFromFile(Dictionary<string, string> prms)
        {
            // The file path comes from the "path" parameter.
            DataManager.ImportBasicOntologyFromFile(Parameters.GetPath(prms));
        }

        #endregion

        #region AboutDictionaries
        /// <summary>
        /// Imports a flex file into the direction given by "dir", in the database selected by "db".
        /// </summary>
        public static void ImportFlex(Dictionary<string, string> prms)
        {
            var db = (Db)Enum.Parse(typeof(Db), Parameters.GetOptional(prms, "db", Db.Main.ToString()));
            var dm = (db == Db.ED) ? EDDataManager : DataManager;
            dm.ImportFlex(Parameters.GetDirId(prms), Parameters.GetPath(prms));
        }

        /// <summary>
        /// Imports one dictionary file. With "general" true, it uses the converter manager in Gen
        /// format and returns before any sharing or profile step. Otherwise it imports the file
        /// named after itself, shares it for reading with Everyone unless "share" lacks '*', and
        /// adds it to a profile's dictionary list when "profile" is given.
        /// </summary>
        public static void ImportDictionary(Dictionary<string, string> prms)
        {
            var db = (Db)Enum.Parse(typeof(Db), Parameters.GetOptional(prms, "db", Db.Main.ToString()));
            var dm = (db == Db.ED) ? EDDataManager : DataManager;
            var generalString = Parameters.GetOptional(prms, "general", "false");
            // bool.Parse accepts only "true" or "false", case-insensitively; any other text throws
            // FormatException.
            bool general = bool.Parse(generalString);
            int dirId = Parameters.GetDirId(prms);
            string dictFile = Parameters.GetPath(prms);
            if (general)
            {
                var cdm = new DictionaryConverterManager(dm);
                cdm.ImportDictionary(dirId, true, dictFile, DictionaryConverterFormat.Gen);
                return;
            }
            // The new dictionary's name is the file name without extension, so importing
            // "Medical.dct" names it "Medical".
            var di = dm.ImportDictionary(dirId, dictFile, new ImportDataEvents()
            {
                Name = () => Path.GetFileNameWithoutExtension(dictFile)
            });
            // "share" defaults to "*". An empty value, or one with no '*', leaves the dictionary
            // unshared.
            var share = Parameters.GetOptional(prms, "share", "*");
            if (!string.IsNullOrEmpty(share) && share.Contains('*'))
            {
               dm.ShareDictionary(dirId, di.Guid, ObjectPermissionType.Read, new[] { BuildinPrincipals.EveryoneId });
            }
            // A missing "profile" skips this step. An empty one targets the direction's general
            // topic. A name must match exactly one topic, or Single throws.
            string profile = Parameters.GetOptional(prms, "profile", null);
            if (profile != null)
            {
                TopicInfo profileTi;
                if (!string.IsNullOrEmpty(profile))
                    profileTi = dm.GetTopics(dirId).Single(x => x.Name == profile);
                else
                    profileTi = dm.GetGeneralTopicInfo(dirId);
                var dicts = dm.GetTopicData(dirId, profileTi.Guid).Dictionaries.ToList();
                // The Contains check keeps a re-import from listing the same Guid twice.
                if (!dicts.Contains(di.Guid))
                    dicts.Add(di.Guid);
                // A new TopicData is sent with only Dictionaries filled in, not the one read
                // above.
                dm.UpdateTopicData(dirId, profileTi.Guid, new TopicData() { Dictionaries = dicts.ToArray() });
            }
        }

        /// <summary>
        /// Imports each file in the "path" folder that matches "mask" (non-recursive, default "*")
        /// by calling ImportDictionary for it. The same parameter map is reused, so "db",
        /// "general", "share" and "profile" apply to every file.
        /// </summary>
        public static void ImportDictionaries(Dictionary<string, string> prms)
        {
            string path = Parameters.GetPath(prms);
            string mask = Parameters.GetOptional(prms, "mask", null);
            if (string.IsNullOrEmpty(mask))
                mask = "*";
            // The loop runs on a thread-pool task and is waited on at once. An exception from any
            // file stops the rest and reaches the caller wrapped in an AggregateException.
            Task.Factory.StartNew(() =>
            {
                foreach (var file in Directory.GetFiles(path, mask))
                {
                    // Overwrites "path" in the caller's map. After the call it holds the last file
                    // processed.
                    prms["path"] = file;
                    ProgramLib.TraceLine(Path.GetFileName(file));
                    ImportDictionary(prms);
                }
            }).Wait();
        }

        #endregion

        #region AboutLingData

        /// <summary>
        /// Импорт моны.
        /// </summary>
        public static void ImportLingData(Dictionary<string, string> prms)
        {
            // Imports morphology data from a file under the name given by "name", into the manager
            // selected by "db". The whole file is read into memory first.
            var db = (Db)Enum.Parse(typeof(Db), Parameters.GetOptional(prms, "db", Db.Main.ToString()));
            var dm = (db == Db.ED) ? EDDataManager : DataManager;
            dm.ImportLingData(Parameters.Get(prms, "name"), File.ReadAllBytes(Parameters.GetPath(prms)));
        }

        #endregion

        #region AboutMemories
        /// <summary>
        /// Создание транслированной памяти.
        /// </summary>
        public static void ImportMemory(Dictionary<string, string> prms)
        {
            // Works like ImportDictionary's non-general path, but for a translation memory and
            // always on the main database.
            int dirId = Parameters.GetDirId(prms);
            string tmFile = Parameters.GetPath(prms);

            var tmInfo = DataManager.ImportMemory(dirId, tmFile, new ImportDataEvents()
            {
                Name = () => Path.GetFileNameWithoutExtension(tmFile)
            });
            // Shared for reading with the built-in Everyone principal unless "share" is set to a
            // value with no '*'.
            var share = Parameters.GetOptional(prms, "share", "*");
            if (!string.IsNullOrEmpty(share) && share.Contains('*'))
            {
                DataManager.ShareMemory(dirId, tmInfo.Guid, ObjectPermissionType.Read, new[] { BuildinPrincipals.EveryoneId });
            }
            // Same profile rule as for dictionaries: missing skips, empty means the general topic,
            // and a name must match exactly one topic.
            string profile = Parameters.GetOptional(prms, "profile", null);
            if (profile != null)
            {
                TopicInfo profileTi;
                if (!string.IsNullOrEmpty(profile))
                    profileTi = DataManager.GetTopics(dirId).Single(x => x.Name == profile);
                else
                    profileTi = DataManager.GetGeneralTopicInfo(dirId);
                var tms = DataManager.GetTopicData(dirId, profileTi.Guid).Memories.ToList();
                if (!tms.Contains(tmInfo.Guid))
                    tms.Add(tmInfo.Guid);
                // A new TopicData carrying only the Memories list is written.
                DataManager.UpdateTopicData(dirId, profileTi.Guid, new TopicData() { Memories = tms.ToArray() });              
            }
        }


        /// <summary>
        /// Создание транслированной памяти.
        /// </summary>
        public static void ImportMemories(Dictionary<string, string> prms)
        {
            // Imports every file in the "path" folder, with no mask and no recursion, one after
            // another on the calling thread. "path" in the caller's map is overwritten on each
            // pass.
            foreach (var file in Directory.GetFiles(Parameters.GetPath(prms)))
            {
                prms["path"] = file;
                ProgramLib.TraceLine(Path.GetFileName(file));
                ImportMemory(prms);
            }
        }

        #endregion

        #region AboutTopics

        /// <summary>
        /// Calls ImportTopic for each file in the "path" folder and rewrites "path" in the shared
        /// map each time, so "dir", "type", "share" and "localize" apply to every file.
        /// </summary>
        public static void ImportTopics(Dictionary<string, string> prms)
        {
            var files = Directory.GetFiles(Parameters.GetPath(prms));
            foreach (var topicFile in files)
            {
                prms["path"] = topicFile;
                ProgramLib.TraceLine(Path.GetFileName(topicFile));
                ImportTopic(prms);
            }
        }

        /// <summary>
        /// Imports one topic file, optionally shares it for reading with Everyone, and then stores
        /// localized names under the key "Topic_" plus the topic Guid.
        /// </summary>
        public static void ImportTopic(Dictionary<string, string> prms)
        {
            int dirId = Parameters.GetDirId(prms);
            // Type is parsed case-insensitively and defaults to user.
            var topicType = (TopicType)Enum.Parse(typeof(TopicType), Parameters.GetOptional(prms, "type", "user"), true);
            var topicInfo = DataManager.ImportTopic(dirId, Parameters.GetPath(prms), topicType);
            var share = Parameters.GetOptional(prms, "share", "*");
            var localizedNames = new Dictionary<int, string>();
            string localize = Parameters.GetOptional(prms, "localize", null);
            if (!string.IsNullOrEmpty(localize))
            {
                // "localize" holds items separated by ',' or ';', each written language:name with
                // an RFC language prefix, for example "en:Legal;ru:Юридический". Each item needs a
                // colon and a non-empty name, because pair[1] is read.
                foreach (var item in localize.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var pair = item.Trim().Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    // The key is the language's LCID. A language listed twice keeps its last name.
                    localizedNames[pair[0].RFCPrefixToSlid().SlidToLCID()] = pair[1];
                }
            }
            if (!string.IsNullOrEmpty(share) && share.Contains('*'))
            {
                DataManager.ShareTopic(dirId, topicInfo.Guid, ObjectPermissionType.Read, new[] { BuildinPrincipals.EveryoneId });
            }
            foreach (var localized in localizedNames)
            {
                DataManager.AddOrUpdateLocalizedString(localized.Key, "Topic_" + topicInfo.Guid, localized.Value);
            }
        }

        /// <summary>
        /// Copies a topic's data into a new Custom topic named by "to". "from" is tried first as a
        /// Guid and then as a topic name. The source must exist, because sourceTi.Guid is read
        /// without a null check.
        /// </summary>
        public static void CopyTopic(Dictionary<string, string> prms)
        {
            int dirId = Parameters.GetDirId(prms);
            string from = Parameters.Get(prms, "from");
            string to = Parameters.Get(prms, "to");
            bool overwrite = bool.Parse(Parameters.GetOptional(prms, "overwrite", "false"));
            Guid fromId;
            var sourceTi = Guid.TryParse(from, out fromId)
                ? DataManager.GetTopics(dirId).FirstOrDefault(x => x.Guid == fromId)
                : DataManager.GetTopics(dirId).FirstOrDefault(x => x.Name == from);
            // The source data is read before any removal below, so copying a topic over itself
            // with overwrite still has its data.
            var sourceData = DataManager.GetTopicData(dirId, sourceTi.Guid);
            var origin = DataManager.GetDirectionInfo<DirectionOrigin>(dirId, info => info.Origin);
            // Without overwrite, an existing topic named "to" is kept and a second one with the
            // same name is created next to it.
            if (overwrite)
            {
                var oldTi = DataManager.GetTopics(dirId).FirstOrDefault(x => x.Name == to);
                if (oldTi != null)
                    DataManager.RemoveTopic(oldTi.DirId, oldTi.Guid);
            }
            var targetTi = new TopicInfo()
            {
                DirId = dirId,
                Guid = Guid.NewGuid(),
                Name = to,
                Type = TopicType.Custom
            };
            DataManager.CreateTopic(targetTi);
            // For SMT-origin directions, a first update sets the SMT corpus to the new topic's
            // name. The copied data is written by the second update after it.
            if (origin == DirectionOrigin.Smt)
            {
                var corpusData = new TopicData();
                corpusData.SetSmtCorpus(targetTi.Name);
                DataManager.UpdateTopicData(targetTi.DirId, targetTi.Guid, corpusData);
            }
            DataManager.UpdateTopicData(targetTi.DirId, targetTi.Guid, sourceData);
            // Shared for reading with the built-in Everyone principal unless "share" is given
            // without '*'.
            var share = Parameters.GetOptional(prms, "share", "*");
            if (!string.IsNullOrEmpty(share) && share.Contains('*'))
            {
                DataManager.ShareTopic(dirId, targetTi.Guid, ObjectPermissionType.Read, new[] { BuildinPrincipals.EveryoneId });
            }
        }

        /// <summary>
        /// Deletes a topic found by "name" or, if no name is given, by "id". Name is checked first.
        /// An id that is not a Guid throws FormatException. A topic that is not found is ignored.
        /// </summary>
        public static void DeleteTopic(Dictionary<string, string> prms)
        {
            int dirId = Parameters.GetDirId(prms);
            string id = Parameters.GetOptional(prms, "id", null);
            string topicName = Parameters.GetOptional(prms, "name", null);
            TopicInfo topicTi;
            if (!string.IsNullOrEmpty(topicName))
            {
                topicTi = DataManager.GetTopics(dirId).FirstOrDefault(x => x.Name == topicName);
            }
            else if (!string.IsNullOrEmpty(id))
            {
                var topicId = Guid.Parse(id);
                topicTi = DataManager.GetTopics(dirId).FirstOrDefault(x => x.Guid == topicId);
            }
            else
                throw new Exception("Topic name or id not provided");
            if (topicTi != null)
                DataManager.RemoveTopic(topicTi.DirId, topicTi.Guid);
        }

        /// <summary>
        /// Creates a User topic named by "name". With "overwrite" true, a topic of the same name is
        /// removed first; otherwise duplicates can occur. The new topic is shared for reading with
        /// Everyone unless "share" lacks '*'.
        /// </summary>
        public static void CreateTopic(Dictionary<string, string> prms)
        {
            int dirId = Parameters.GetDirId(prms);
            string topicName = Parameters.Get(prms, "name");
            bool overwrite = bool.Parse(Parameters.GetOptional(prms, "overwrite", "false"));
            string settings = Parameters.GetOptional(prms, "settings", null);
            if (overwrite)
            {
                var oldTi = DataManager.GetTopics(dirId).FirstOrDefault(x => x.Name == topicName);
                if (oldTi != null)
                    DataManager.RemoveTopic(oldTi.DirId, oldTi.Guid);
            }
            var topicTi = new TopicInfo()
            {
                DirId = dirId,
                Name = topicName,
                Guid = Guid.NewGuid(),
                Type = TopicType.User
            };
            DataManager.CreateTopic(topicTi);
            var share = Parameters.GetOptional(prms, "share", "*");
            if (!string.IsNullOrEmpty(share) && share.Contains('*'))
            {
                DataManager.ShareTopic(dirId, topicTi.Guid, ObjectPermissionType.Read, new[] { BuildinPrincipals.EveryoneId });
            }
            // "settings" lists key:bool pairs separated by ',' or ';', for example
            // "spell:true;glossary:false". Items that do not split into exactly two parts are
            // skipped, and a value other than true or false throws FormatException.
            if (!string.IsNullOrEmpty(settings))
            {
                var topicData = DataManager.GetTopicData(topicTi.DirId, topicTi.Guid);
                foreach (var setting in settings.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var pair = setting.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    if (pair.Length == 2)
                        topicData.Settings.SetValue(pair[0], bool.Parse(pair[1]));
                }
                DataManager.UpdateTopicData(topicTi.DirId, topicTi.Guid, topicData);
            }
        }

        /// <summary>
        /// Installs a collection of topics read from the table file named by the "single"
        /// parameter, which must be present or the indexer throws. For each topic it imports the
        /// listed dictionaries and memories, then creates the topic or refills the general topic,
        /// and writes the collected dictionary and memory ids into the topic data.
        /// </summary>
        public static void InstallTopicCollection(Dictionary<string, string> prms)
        {
            var db = (Db)Enum.Parse(typeof(Db), Parameters.GetOptional(prms, "db", Db.Main.ToString()));
            var dm = (db == Db.ED) ? EDDataManager : DataManager;
            // The table parser supplies the topics and, per topic, the dictionary and memory
            // elements with their direction, path, name, id and localized names.
            var tbl = new SKTableParser(prms["single"]);
            foreach (var topic in tbl.Topics)
            {
                var td = new TopicData();

                foreach (var dict in tbl.Elements4Topic(topic, SKInfo.SKType.Dictionary))
                {
                    Exception taskEx = null;
                    // Each dictionary is imported on a pool task that is waited on at once. A
                    // failure is caught inside the task and rethrown below as the original
                    // exception instead of an AggregateException. The first failing dictionary
                    // stops the whole installation.
                    var importTask = Task.Factory.StartNew(() =>
                    {
                        try
                        {
                            // The Id override gives the dictionary the table's id, so the ids
                            // written into td below refer to the imported dictionaries.
                            dm.ImportDictionary(dict.DirId, dict.Path, new ImportDataEvents()
                            {
                                Name = () => Path.GetFileNameWithoutExtension(dict.Name),
                                Id = () => dict.Id
                            });
                            SetLocalization(dm, dict);
                        }
                        catch (Exception ex)
                        {
                            taskEx = ex;
                        }
                    });
                    importTask.Wait();
                    if (taskEx != null)
                        throw taskEx;
                }

                // Dictionary ids come from the table, not from the import results.
                td.Dictionaries = tbl.Elements4Topic(topic, SKInfo.SKType.Dictionary).Select(x => x.Id).ToArray();

                foreach (var tm in tbl.Elements4Topic(topic, SKInfo.SKType.TM))
                {
                    // Memories go through the main-database DataManager whatever "db" says, and
                    // are forced to the System memory type with the table's id. Localization uses
                    // dm.
                    var tmm = new MemoryConvertersManager(DataManager);
                    var tmOverride = new ImportMemoryOverride()
                    {
                        Id = () => tm.Id,
                        Type = () => MemoryType.System
                    };
                    tmm.ImportMemory2(tm.Path, tmOverride, new ImportMemoryRestriction());
                    SetLocalization(dm, tm);
                }

                td.Memories = tbl.Elements4Topic(topic, SKInfo.SKType.TM).Select(x => x.Id).ToArray();

                // The universal topic is not created: its Id is pointed at the general topic, and
                // that topic's data is replaced by td here.
                if (topic.Name.ToLower() == "universal")
                {
                    topic.Id = dm.GetGeneralTopicInfo(topic.DirId).Guid;
                    dm.GetDirectionDataProvider(topic.DirId).UpdateTopicData(topic.Id, td);
                    continue;
                }

                // Steps that create the topic, share it and fill its preprocessors, rules, text
                // type, domain and localized names. An error whose message contains "already
                // exists" is swallowed, and any other error is rethrown.
                try
                {
                    // A topic with the same name is removed by the table's Id, not by the Guid of
                    // the topic found, before it is created again with that Id.
                    if (dm.GetTopics(topic.DirId).FirstOrDefault(x => x.Name == topic.Name) != null)
                        dm.RemoveTopic(topic.DirId, topic.Id);
                    dm.CreateTopic(new TopicInfo()
                    {
                        Guid = topic.Id,
                        DirId = topic.DirId,
                        Name = topic.Name,
                        Type = TopicType.User
                    });
                    dm.ShareTopic(topic.DirId, topic.Id, ObjectPermissionType.Read, new[] { BuildinPrincipals.EveryoneId });
                    td.Preprocessors = topic.Preprocs.ToArray();
                    td.Rules = topic.Rules.ToArray();
                    if (!string.IsNullOrWhiteSpace(topic.TextType))
                        td.SetTextTypeName(dm, topic.DirId, topic.TextType);
                    if (!string.IsNullOrWhiteSpace(topic.Domain))
                        td.SetInnerTopicName(dm, topic.DirId, topic.Domain);
                    SetLocalization(dm, topic);
                }
                catch (Exception ex)
                {
                    if (!ex.Message.Contains("already exists"))
                        throw;
                }

                // Reached even when creation failed with "already exists", so the topic with the
                // table's Id still receives td.
                var directionProvider = dm.GetDirectionDataProvider(topic.DirId);
                directionProvider.UpdateTopicData(topic.Id, td);
            }
        }

        /// <summary>
        /// Exports the topic named by "name" to the "path" parameter. First throws if no topic has
        /// that exact name.
        /// </summary>
        public static void ExportTopic(Dictionary<string, string> prms)
        {
            int dirId = Parameters.GetDirId(prms);
            string name = Parameters.Get(prms, "name");
            var topicTi = DataManager.GetTopics(dirId).First(x => x.Name == name);
            DataManager.ExportTopic(Parameters.Get(prms, "path"), dirId, topicTi.Guid);
        }

        #endregion

        #region AboutComplexDictionary
        public static void ImportSynonymicSetDict(Dictionary<string, string> prms)
        {
            // The language defaults to "ru" and is converted from an RFC prefix to a language id.
            var lng = Parameters.GetOptional(prms, "lang", "ru").RFCPrefixToSlid();
            DataManager.ImportSynonymicSetDict(Parameters.GetPath(prms), lng);
        }
        #endregion
        #region Misc

        /// <summary>
        /// Runs a case-insensitive regex replace over every .config file under the root folder and
        /// its subfolders. "old" is a regex pattern and "new" a replacement string in which $
        /// groups are expanded. A file is rewritten only when it has a match, and each file's match
        /// count is printed.
        /// </summary>
        public static void ReplaceStringInAllConfigFiles(Dictionary<string, string> prms)
        {
            var oldString = Parameters.Get(prms, "old");
            var newString = Parameters.Get(prms, "new");

            foreach (var file in Directory.EnumerateFiles(ProgramLib.RootFolder, "*.config", SearchOption.AllDirectories))
            {
                Console.Write("Processing \"{0}\"...", file);
                var text = File.ReadAllText(file);
                var matches = Regex.Matches(text, oldString, RegexOptions.IgnoreCase);
                if (matches.Count != 0)
                    File.WriteAllText(file, Regex.Replace(text, oldString, newString, RegexOptions.IgnoreCase));
                Console.WriteLine("{0} matches", matches.Count);
            }
        }

        /// <summary>
        /// Applies the same case-insensitive regex replace to the storage connection string of each
        /// SMT model. Only models with a match are written back, as serialized model data through
        /// the data provider.
        /// </summary>
        public static void ReplaceStringInAllModelStorageCs(Dictionary<string, string> prms)
        {
            var oldString = Parameters.Get(prms, "old");
            var newString = Parameters.Get(prms, "new");

            foreach (var model in DataManager.GetSmtModels())
            {
                var data = DataManager.GetSmtModelData(model.Guid);
                Console.Write("Processing \"{0}\"...", data.StorageCs);
                var matches = Regex.Matches(data.StorageCs, oldString, RegexOptions.IgnoreCase);
                if (matches.Count != 0)
                {
                    data.StorageCs = Regex.Replace(data.StorageCs, oldString, newString, RegexOptions.IgnoreCase);
                    DataManager.PromtDataProvider.SetSmtModelData(model.Guid, data.ToBytesArray());
                }
                Console.WriteLine("{0} matches", matches.Count);
            }
        }

        public static void ReplaceStringInAllServiceAddresses(Dictionary<string, string> prms)
        {
            var oldString = Parameters.Get(prms, "old");
            var newString = Parameters.Get(prms, "new");

            foreach (var service in DataManager.GetServicesInfo())
            {
                var data = DataManager.GetServiceData(service.Id);
                Console.Write("Processing \"{0}\"...", data.Address);
                var matches = Regex.Matches(data.Address, oldString, RegexOptions.IgnoreCase);
                if (matches.Count != 0)
                {
                    data.Address = Regex.Replace(data.Address, oldString, newString, RegexOptions.IgnoreCase);
                    DataManager.UpdateServiceData(service.Id, data);
                }
                Console.WriteLine("{0} matches", matches.Count);
            }
        }

        /// <summary>
        /// Восстановление базы данных из бэкап-файла.
        /// </summary>
        public static void RestoreDb(Dictionary<string, string> prms)
        {
            // The database is chosen by "db", default the main one, and the backup file by "path".
            DbInfo db = ProgramLib.GetDbInfo((Db)Enum.Parse(typeof(Db), Parameters.GetOptional(prms, "db", Db.Main.ToString())));
            string filename = Parameters.GetPath(prms);

            var drive = Support.GetCurrentDriveType();
            // On a fixed drive, the backup's folder is opened to everyone and the file is restored
            // where it is. On any other drive type, the file is first copied to a local temporary
            // file.
            if (drive == DriveType.Fixed)
            {
                IOUtils.SetAccessToEveryone(Path.GetDirectoryName(filename));
                Dbs16Provider.Restore(ProgramLib.MakeMainCS(), db.Name, filename);
            }
            else
            {
                // GetTempFileName creates an empty file, so the copy below must pass overwrite
                // true.
                string tmpfile = Path.GetTempFileName();
                try
                {
                    File.Copy(filename, tmpfile, true);
                    IOUtils.SetAccessToEveryone(tmpfile);
                    Dbs16Provider.Restore(ProgramLib.MakeMainCS(), db.Name, tmpfile);
                }
                finally
                {
                    // The read-only attribute that the copy may carry is cleared before deleting.
                    // Errors during cleanup are ignored, so they cannot hide an error from the
                    // restore.
                    try
                    {
                        File.SetAttributes(tmpfile, FileAttributes.Normal);
                        File.Delete(tmpfile);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Установка базы данных на сервере.
        /// </summary>
        public static void SetupDb(Dictionary<string, string> prms)
        {
            // The database kind comes from the single positional parameter, parsed
            // case-sensitively. The database is created only if it does not already exist, so the
            // action can be repeated.
            DbInfo db = ProgramLib.GetDbInfo((Db)Enum.Parse(typeof(Db), Parameters.GetSingle(prms)));
            if (!DataManager.IsDbExists(ProgramLib.MakeMainCS(), db.Name))
                DataManager.SetupDb(ProgramLib.MakeMainCS(), db.Name, (Promt.Data.Database.PromtDbType)db.Type);
        }

        /// <summary>
        /// Удаление базы данных на сервере.
        /// </summary>
        public static void DeleteDb(Dictionary<string, string> prms)
        {
            // Deletes the database named by the single positional parameter, if it exists.
            DbInfo db = ProgramLib.GetDbInfo((Db)Enum.Parse(typeof(Db), Parameters.GetSingle(prms)));
            if (DataManager.IsDbExists(ProgramLib.MakeMainCS(), db.Name))
                DataManager.DeleteDb(ProgramLib.MakeMainCS(), db.Name);
        }

        /// <summary>
        /// Backs up the database named by "type" and moves the backup file to "path", replacing any
        /// file there.
        /// </summary>
        public static void BackupDb(Dictionary<string, string> prms)
        {
            string targetPath = Parameters.GetPath(prms);
            string dbType = Parameters.Get(prms, "type");
            DbInfo db = ProgramLib.GetDbInfo((Db)Enum.Parse(typeof(Db), dbType));
            Dbs16Provider.Backup(ProgramLib.MakeMainCS(), db.Name, null);
            // Finds the produced file by matching its name without extension to the database name.
            // Single throws if no file or more than one file matches.
            string backupFile = Dbs16Provider.GetBackupedFiles(ProgramLib.MakeMainCS())
                .Single(x => Path.GetFileNameWithoutExtension(x) == db.Name);
            // File.Move fails when the target exists, so an existing target is made writable and
            // deleted first.
            if (File.Exists(targetPath))
            {
                File.SetAttributes(targetPath, FileAttributes.Normal);
                File.Delete(targetPath);
            }
            File.Move(backupFile, targetPath);
            IOUtils.ResetInheritance(targetPath);
        }

        /// <summary>
        /// Loads an ED alphabet list for the direction from "path", into the manager selected by
        /// "db".
        /// </summary>
        public static void SetupEDAlphaList(Dictionary<string, string> prms)
        {
            var db = (Db)Enum.Parse(typeof(Db), Parameters.GetOptional(prms, "db", Db.Main.ToString()));
            var dm = (db == Db.ED) ? EDDataManager : DataManager;
            dm.SetupEDAlphaList(Parameters.GetDirId(prms), Parameters.GetPath(prms));
        }

        /// <summary>
        /// Checks an installed topic collection against the same table format that
        /// InstallTopicCollection reads, and throws an exception listing what is missing. Memories
        /// missing from the database are re-imported along the way, so the check also changes data.
        /// Lists read from the database are cached per direction in the three dictionaries.
        /// </summary>
        public static void CheckTopicsData(Dictionary<string, string> prms)
        {
            var dm = DataManager;
            string single = prms["single"];
            // Missing items are keyed by name or id. A key already recorded, whatever its kind, is
            // not added again.
            var missing = new Dictionary<string, string>();
            var tbl = new SKTableParser(single);
            var dictsByDir = new Dictionary<int, DictionaryInfo[]>();
            var tmsByDir = new Dictionary<int, MemoryInfo[]>();
            var topicsByDir = new Dictionary<int, TopicInfo[]>();
            foreach (var topic in tbl.Topics)
            {
                var td = new TopicData();

                foreach (var dict in tbl.Elements4Topic(topic, SKInfo.SKType.Dictionary))
                {
                    if (!dictsByDir.TryGetValue(dict.DirId, out DictionaryInfo[] dicts))
                        dictsByDir.Add(dict.DirId, dicts = dm.GetDictionaries(dict.DirId));
                    // A dictionary counts as missing when no dictionary in its direction has the
                    // table's id.
                    if (dicts.All(x => x.Guid != dict.Id))
                        if (missing.ContainsKey(dict.Name) == false)
                            missing.Add(dict.Name, "Dictionary");
                }

                td.Dictionaries = tbl.Elements4Topic(topic, SKInfo.SKType.Dictionary).Select(x => x.Id).ToArray();

                foreach (var tm in tbl.Elements4Topic(topic, SKInfo.SKType.TM))
                {
                    if (!tmsByDir.TryGetValue(tm.DirId, out MemoryInfo[] tms))
                        tmsByDir.Add(tm.DirId, tms = dm.GetMemories(tm.DirId));
                    if (tms.All(x => x.Guid != tm.Id))
                    {
                        if (missing.ContainsKey(tm.Name) == false)
                        {
                            // Before re-import, a memory whose name equals the element's English
                            // localized name is removed, so the re-import does not leave a second
                            // memory of that name next to the new id.
                            if (tms.Any(x => x.Name == tm.Locals['E']))
                                dm.RemoveMemory(tm.DirId, tms.First(x => x.Name == tm.Locals['E']).Guid);
                            tms = dm.GetMemories(tm.DirId);
                            var tmm = new MemoryConvertersManager(dm);
                            tmm.ImportMemory2(tm.Path, new ImportMemoryOverride() { Id = () => tm.Id }, new ImportMemoryRestriction());
                            SetLocalization(dm, tm);
                            tms = dm.GetMemories(tm.DirId);
                            // The re-imported memory is still listed as missing, so the final
                            // exception reports it.
                            missing.Add(tm.Name, "TM");
                        }
                    }
                }

                td.Memories = tbl.Elements4Topic(topic, SKInfo.SKType.TM).Select(x => x.Id).ToArray();

                // The universal topic is not checked (it is not created); for the others, only topic,
                // preprocessor and rule Ids are compared, not the dictionary or memory lists.
                if (topic.Name.ToLower() != "universal")
                {
                    if (!topicsByDir.TryGetValue(topic.DirId, out TopicInfo[] topics))
                        topicsByDir.Add(topic.DirId, topics = dm.GetTopics(topic.DirId));
                    var meta = topics.FirstOrDefault(x => x.Guid == topic.Id);
                    if (meta == null)
                    {
                        if (!missing.ContainsKey(topic.Name))
                            missing.Add(topic.Name, "Topic");
                    }
                    else
                    {
                        var storedData = dm.GetTopicData(topic.DirId, topic.Id);

                        // Each table preprocessor must appear by Id in the stored topic data, and
                        // each rule by RuleId.
                        foreach (var preproc in topic.Preprocs)
                        {
                            if (!storedData.Preprocessors.Any(x => x.Id == preproc.Id))
                                if (!missing.ContainsKey(preproc.Id.ToString()))
                                    missing.Add(preproc.Id.ToString(), "Preprocessor");
                        }

                        foreach (var rule in topic.Rules)
                        {
                            if (!storedData.Rules.Any(x => x.RuleId == rule.RuleId))
                                if (!missing.ContainsKey(rule.RuleId.ToString()))
                                    missing.Add(rule.RuleId, "Rule");
                        }
                    }
                }
            }

            // Entries are sorted by kind and then by key. Example line: "TM, id:" followed by a
            // tab and the memory's name.
            if (missing.Count > 0)
            {
                var sb = new StringBuilder("\nMissing elements:");
                foreach (var x in missing.OrderBy(x => x.Value).ThenBy(x => x.Key).ToArray())
                {
                    sb.AppendFormat("\n{0}, id:\t{1}", x.Value, x.Key);
                }
                throw new Exception(sb.ToString());
            }
        }

        /// <summary>
        /// Stores an element's localized names. For dictionaries, memories and topics, the key is
        /// "Dict_", "Memory_" or "Topic_" followed by the element's Id. For other kinds, the
        /// element's Name is used as the key.
        /// </summary>
        private static void SetLocalization(DataManager dm, SKInfo obj)
        {
            string locTypePrefix;
            switch (obj.Type)
            {
                case SKInfo.SKType.Dictionary:
                    locTypePrefix = "Dict_";
                    break;
                case SKInfo.SKType.TM:
                    locTypePrefix = "Memory_";
                    break;
                case SKInfo.SKType.Topic:
                    locTypePrefix = "Topic_";
                    break;
                default:
                    locTypePrefix = string.Empty;
                    break;
            }
            // Locals are keyed by one-letter codes: E, R, F, G and S map to the En, Ru, Fr, Ge and
            // Sp languages. Any other letter leaves the LCID at zero.
            foreach (var t in obj.Locals)
            {
               var lc = 0;
               switch (t.Key)
               {
                   case 'E': 
                       lc = Slid.En.SlidToLCID();
                       break;
                   case 'R':
                       lc = Slid.Ru.SlidToLCID();
                       break;
                   case 'F':
                       lc = Slid.Fr.SlidToLCID();
                       break;
                   case 'G':
                       lc = Slid.Ge.SlidToLCID();
                       break;
                   case 'S':
                       lc = Slid.Sp.SlidToLCID();
                       break;
               }
               if (string.IsNullOrWhiteSpace(locTypePrefix))
               {
                   dm.AddOrUpdateLocalizedString(lc, obj.Name, t.Value);
               }
               else
                dm.AddOrUpdateLocalizedString(lc, locTypePrefix + obj.Id, t.Value);
            }
        }

        #endregion

        #region AboutAllDicts

        /// <summary>
        /// Writes the license feature "easypayurl" into the WebFolder application setting of the
        /// config file at "path", relative to the root folder. If the license lacks that feature,
        /// it returns without touching the file.
        /// </summary>
        public static void UpdateEasyPay(Dictionary<string, string> prms)
        {
            string webFolder;
            if (!DataManager.LicenseInfo.Features.TryGetValue("easypayurl", out webFolder))
                return;
            string configPath = Path.Combine(ProgramLib.RootFolder, Parameters.Get(prms, "path"));
            // The file is made writable before loading so that Save below can overwrite it.
            IOUtils.MakeNotReadOnly(configPath);
            var config = XDocument.Load(configPath);
            config.SetApplicationSetting("WebFolder", webFolder);
            config.Save(configPath);
        }

        #endregion

        #region Licensing

        /// <summary>
        /// Установка переменной LicenseState по состоянию текущей лицензии.
        /// </summary>
        public static void AutosetLicenseState(Dictionary<string, string> prms)
        {
            try
            {
                // Any failure, including one while reading the license, is swallowed and the
                // variable is left as it was.
                ProgramLib.SetVariable("LicenseState", DataManager.LicenseInfo.State.ToString());
            }
            catch { }
        }

        #endregion

        #region AboutPlrDotNetGeneration

        public static void GenerateFdiNet(Dictionary<string, string> prms)
        {
            // Resolves the language detector's public field PlrDotNet by reflection, then reads
            // its Value through dynamic binding. Each step that yields null throws an exception
            // naming what was not found.
            Assembly asm = Assembly.Load(assemblyPromtTranslation);
            if (asm == null)
                throw new FileNotFoundException(assemblyPromtTranslation);
            var langDetector = asm.GetType("Promt.Translation.LanguageDetector");
            if (langDetector == null)
                throw new InvalidOperationException("LanguageDetector not found");
            // GetField with no binding flags finds only public fields. GetValue(null) below
            // requires the field to be static.
            FieldInfo plrDotNetFi = langDetector.GetField("PlrDotNet");
            
            if (plrDotNetFi == null)
                throw new InvalidOperationException("PlrDotNet not found");
            dynamic objPlrDotNet = plrDotNetFi.GetValue(null);
            if (objPlrDotNet.Value == null)
                throw new InvalidOperationException("LanguageDetector.PlrDotNet failed");
        }
        #endregion

        /// <summary>
        /// Добавление препроцессоров, при необходимости.
        /// </summary>
        public static void AddPreprocessors(Dictionary<string, string> prms)
        {
            // Creates the default preprocessors, adds preprocessors from the folder (null is
            // passed as the folder), then shares every registered preprocessor for reading with
            // the application's Everyone role.
            DataManager.CreateDefaultPreprocessors();
            DataManager.AddPreprocessorsFromFolder(null);
            foreach (var info in DataManager.GetPreprocessorsInfo())
            {
                DataManager.SharePreprocessor(info.Guid, ObjectPermissionType.Read, new[] { DataManager.Application.EveryoneId });
            }
        }

        public static void ImportAlgo(Dictionary<string, string> prms)
        {
            // With no "path", it sets "wwt" to false in the caller's map and runs the folder-based
            // import, so only the algorithm file is loaded from "dirs_path".
            string path = Parameters.GetOptional(prms, "path", null);
            if (string.IsNullOrEmpty(path))
            {
                prms["wwt"] = "false";
                ImportAlgoAndWwt(prms);
                return;
            }
            // A missing file is traced and skipped without raising an error.
            if (!File.Exists(path))
            {
                ProgramLib.TraceLine("File not exits: {0}", path);
                return;
            }
            string langCode = Parameters.GetOptional(prms, "lang", "ru");
            int dirId = Parameters.GetDirId(prms);
            System.Globalization.CultureInfo langInfo = new System.Globalization.CultureInfo(langCode);
            // A specific culture is replaced by its parent. For example "ru-RU" gives the LCID of
            // "ru", while the neutral "ru" keeps its own.
            int LCID = (!langInfo.IsNeutralCulture && langInfo.Parent != null) ? langInfo.Parent.LCID : langInfo.LCID;

            DataManager.ImportRules(dirId, LCID, path);
        }

        public static void ImportWwt(Dictionary<string, string> prms)
        {
            // Mirror of ImportAlgo for word-class data. With no "path", it sets "algo" to false in
            // the caller's map so that only the wwt file is loaded from "dirs_path".
            string path = Parameters.GetOptional(prms, "path", null);
            if (string.IsNullOrEmpty(path))
            {
                prms["algo"] = "false";
                ImportAlgoAndWwt(prms);
                return;
            }
            if (!File.Exists(path))
            {
                ProgramLib.TraceLine("File not exits: {0}", path);
                return;
            }
            string langCode = Parameters.GetOptional(prms, "lang", "ru");
            int dirId = Parameters.GetDirId(prms);
            System.Globalization.CultureInfo langInfo = new System.Globalization.CultureInfo(langCode);
            int LCID = (!langInfo.IsNeutralCulture && langInfo.Parent != null) ? langInfo.Parent.LCID : langInfo.LCID;

            DataManager.ImportWwtClasses(dirId, LCID, path);
        }

        /// <summary>
        /// Loads rules and word-class files for a direction from a folder tree. Both are on by
        /// default and can be turned off through "algo" and "wwt". "dirs_path" must exist, or
        /// DirectoryNotFoundException is thrown.
        /// </summary>
        public static void ImportAlgoAndWwt(Dictionary<string, string> prms)
        {
            string langCode = Parameters.GetOptional(prms, "lang", "ru");
            int dirId = Parameters.GetDirId(prms);
            bool algo = bool.Parse(Parameters.GetOptional(prms, "algo", "true"));
            bool wwt = bool.Parse(Parameters.GetOptional(prms, "wwt", "true"));

            string path_dirs = Parameters.Get(prms, "dirs_path");
            if (!Directory.Exists(path_dirs))
            {
                throw new DirectoryNotFoundException("Directory not dound: " + path_dirs);
            }
            System.Globalization.CultureInfo langInfo = new System.Globalization.CultureInfo(langCode);
            int LCID = (!langInfo.IsNeutralCulture && langInfo.Parent != null) ? langInfo.Parent.LCID : langInfo.LCID;

            // The folder name pairs the direction's source with the language from "lang", or with
            // the direction's target when "lang" is the source language. Example: for En→Ru, lang
            // "ru" or "en" both give the En→Ru prefix, while lang "fr" gives the En→Fr prefix.
            var src = dirId.GetSource();
            var dst = langCode.RFCPrefixToSlid();
            if (src == dst)
                dst = dirId.GetTarget();
            var dirName = src.MakeDirId(dst).ToPrefix();
            
            if (algo)
            {
                // The file sits in a subfolder named by the prefix and is itself named "algo."
                // plus that prefix. The wwt file below follows the same pattern.
                string algoPath = Path.Combine(path_dirs, dirName, "algo." + dirName);
                DataManager.ImportRules(dirId, LCID, algoPath);
            }

            if (wwt)
            {
                string wwtPath = Path.Combine(path_dirs, dirName, "wwt." + dirName);
                DataManager.ImportWwtClasses(dirId, LCID, wwtPath);
            }
        }

        /// <summary>
        /// Grants one permission level on a named object to a list of groups and users. "dir"
        /// defaults to 0 when absent. Permission must be exactly none, read, edit or full, in lower
        /// case.
        /// </summary>
        public static void ShareObject(Dictionary<string, string> prms)
        {
            int dirId = prms.ContainsKey("dir") ? Parameters.GetDirId(prms) : 0;
            string type = Parameters.Get(prms, "type");
            string objName = Parameters.Get(prms, "name");

            string permS = Parameters.Get(prms, "permission");
            ObjectPermissionType perm = ObjectPermissionType.None;
            switch (permS)
            {
                case "none":
                    break;
                case "read":
                    perm = ObjectPermissionType.Read;
                    break;
                case "edit":
                    perm = ObjectPermissionType.Edit;
                    break;
                case "full":
                    perm = ObjectPermissionType.Full;
                    break;
                default:
                    throw new Exception("Unknown permission type: " + permS);
            }

            var principals = new List<Guid>();
            // Group names are comma-separated and trimmed. "*", "everyone" and "Everyone" map to
            // the built-in Everyone principal, "system" and "System" to the built-in System
            // principal. Other names must match a role exactly, or an exception is thrown.
            var groupNames = Parameters.GetOptional(prms, "groups", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();
            foreach (var group in groupNames)
            {
                switch (group)
                {
                    case "*":
                    case "everyone":
                    case "Everyone":
                        principals.Add(BuildinPrincipals.EveryoneId);
                        // continue here moves on to the next group, skipping the role lookup.
                        continue;
                    case "system":
                    case "System":
                        principals.Add(BuildinPrincipals.SystemId);
                        continue;
                }
                var ri = DataManager.GetRoles().FirstOrDefault(x => x.Name == group);
                if (ri == null)
                    throw new Exception("Unknown group name: " + group);
                principals.Add(ri.Guid);
            }

            // User names are comma-separated and matched exactly against all users. An unknown
            // name throws before anything is shared.
            var users = Parameters.GetOptional(prms, "users", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();
            foreach (var user in users)
            {
                var ui = DataManager.EnumAllUsers().FirstOrDefault(x => x.Name == user);
                if (ui == null)
                    throw new Exception("Unknown user name: " + user);
                principals.Add(ui.Guid);
            }

            // At least one group or user is required.
            if (principals.Count == 0)
                throw new Exception("Empty principals for object " + objName);

            switch (type)
            {
                case "direction":
                    DataManager.ShareDirection(dirId, perm, principals.ToArray());
                    break;

                case "topic":
                    // Objects are found by exact name with FirstOrDefault, so an unknown name
                    // fails with NullReferenceException when its Guid is read. Directions are
                    // addressed by "dir" alone, and preprocessors and XML translation rules by
                    // name alone.
                    var tl = DataManager.GetTopics(dirId);
                    var t1 = tl.FirstOrDefault(x => x.Name == objName);
                    DataManager.ShareTopic(dirId, t1.Guid, perm, principals.ToArray());
                    break;

                case "dictionary":
                    var dl = DataManager.GetDictionaries(dirId);
                    var d1 = dl.FirstOrDefault(x => x.Name == objName);
                    DataManager.ShareDictionary(dirId, d1.Guid, perm, principals.ToArray());
                    break;

                case "memory":
                    var tml = DataManager.GetMemories(dirId);
                    var m1 = tml.FirstOrDefault(x => x.Name == objName);
                    DataManager.ShareMemory(dirId, m1.Guid, perm, principals.ToArray());
                    break;

                case "preprocessor":
                    var pl = DataManager.GetPreprocessorsInfo();
                    var p1 = pl.FirstOrDefault(x => x.Name == objName);
                    DataManager.SharePreprocessor(p1.Guid, perm, principals.ToArray());
                    break;

                case "xmltranslationrule":
                    var rl = DataManager.GetXmlTranslationRulesInfo();
                    var r1 = rl.FirstOrDefault(x => x.Name == objName);
                    DataManager.ShareXmlTranslationRule(r1.Guid, perm, principals.ToArray());
                    break;

                default:
                    throw new Exception("Unknown object type: " + type);
            }
        }

        /// <summary>
        /// Creates a role with a new Guid in the current application, unless a role with that name
        /// already exists.
        /// </summary>
        public static void AddGroup(Dictionary<string, string> prms)
        {
            RoleInfo ri = new RoleInfo()
            {
                Guid = Guid.NewGuid(),
                ApplicationId = DataManager.Application.Guid,
                Name = Parameters.Get(prms, "name"),
                Description = Parameters.GetOptional(prms, "description", null),
            };
            if (!DataManager.RoleExists(ri.Name))
                DataManager.CreateRole(ri);
        }

        /// <summary>
        /// Загрузка файлов конвертации в словари. В kernel чаще всего не нужна.
        /// </summary>
        public static void AddIFConverters(Dictionary<string, string> prms)
        {
            // Sources are tried in order: a "folder" parameter, then a "files" list, then the
            // built-in set. Only the first source that applies is used.
            var folder = Parameters.GetOptional(prms, "folder", null);
            if (!string.IsNullOrEmpty(folder))
            {
                DataManager.AddIFConvertersFromFolder(folder);
                return;
            }
            var files = Parameters.GetOptional(prms, "files", null);
            if (!string.IsNullOrEmpty(files))
            {
                // The list is split on commas, semicolons and spaces, so a single entry cannot
                // contain a space.
                foreach (var file in files.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    DataManager.AddIFConvertersFromFileName(file.Trim());
                }
                return;
            }
            DataManager.AddIFConvertersFromKnown();
        }

        public static void SyncDataTRRU(Dictionary<string, string> prms)
        {
            string langs = Parameters.GetOptional(prms, "langs", null);
            // "langs" is split on commas and spaces. When it is absent, null is passed.
            string[] uiCultures = string.IsNullOrEmpty(langs) ? null : langs.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                // Runs through the license-ignoring manager. A WebException is swallowed so that a
                // network failure does not fail the action, while other exceptions still
                // propagate.
                RawDataManager.SyncDataTRRU(false, uiCultures);
            }
            catch (WebException)
            {
            }
        }

        public static void ImportInnerTopics(Dictionary<string, string> prms)
        {
            string dataPath = Parameters.GetPath(prms);
            if (!File.Exists(dataPath))
                throw new FileNotFoundException("File not dound: " + dataPath);
            // The ED manager is passed as a second argument. A null result is treated as failure.
            if (DataManager.ImportInnerTopics(dataPath, EDDataManager) == null)
                throw new InvalidOperationException("Import failed");
        }

        public static void ImportTextTypes(Dictionary<string, string> prms)
        {
            string dataPath = Parameters.GetPath(prms);
            if (!File.Exists(dataPath))
                throw new FileNotFoundException("File not dound: " + dataPath);
            // A null result from the import is treated as failure.
            if (DataManager.ImportTextTypesAllData(dataPath) == null)
                throw new InvalidOperationException("Import failed");
        }

        public static void UpdatePrmtPro(Dictionary<string, string> prms)
        {
            string productName = Parameters.GetOptional(prms, "productname", null);
            // "productname" is optional and passed as null when absent.
            DataManager.UpdatePrmtProInfo(productName);
        }

        public static void ImportSmtModel(Dictionary<string, string> prms)
        {
            // Replaces the SMT model with the given name in the direction. An existing model with
            // a case-insensitively equal name is removed first. A new record with a fresh Guid is
            // added, and the archive is imported into it.
            int dirId = Parameters.GetDirId(prms);
            var model = Parameters.Get(prms, "model");
            var old = DataManager.GetSmtModels().FirstOrDefault(x => string.Compare(x.Name, model, true) == 0 && x.DirId == dirId);
            if (old != null)
                DataManager.RemoveSmtModel(old.Guid);
            var smtModel = new SmtModelInfo
            {
                DirId = dirId,
                Guid = Guid.NewGuid(),
                Name = model
            };
            DataManager.AddSmtModel(smtModel);
            // The archive stream is disposed as soon as the import returns.
            using (var modelSource = File.OpenRead(Parameters.GetPath(prms, true)))
                DataManager.ImportSmtModelArchive(smtModel.Guid, null, modelSource);
        }

        public static void SetTopicSmtModel(Dictionary<string, string> prms)
        {
            int dirId = Parameters.GetDirId(prms);
            bool auto = bool.Parse(Parameters.GetOptional(prms, "auto", "false"));
            // With "auto", the model set on the direction's general topic is copied to the profile
            // named by "profile". The profile is matched case-insensitively and must be unique.
            if (auto)
            {
                var profile = Parameters.Get(prms, "profile");

                Guid profileGuid = DataManager.GetGeneralTopicInfo(dirId).Guid;
                var profileData = DataManager.GetTopicData(dirId, profileGuid);
                var smtGuid = profileData.GetSmtModel();
                Guid translatorGuid = DataManager.GetTopics(dirId).Single(x => x.Name.ToLowerInvariant() == profile.ToLowerInvariant()).Guid;
                var translatorProfileData = DataManager.GetTopicData(dirId, translatorGuid);

                translatorProfileData.SetSmtModel(smtGuid);

                DataManager.UpdateTopicData(dirId, translatorGuid, translatorProfileData);
            }
            else
            {
                var model = Parameters.GetOptional(prms, "model", null);
                // An empty or missing profile means the general topic. A named one must match
                // exactly one topic, ignoring case.
                var profile = Parameters.GetOptional(prms, "profile", "");
                bool postEdit = bool.Parse(Parameters.GetOptional(prms, "postedit", "false"));
                var profileGuid = (string.IsNullOrEmpty(profile)) ? DataManager.GetGeneralTopicInfo(dirId).Guid : DataManager.GetTopics(dirId)
                    .Single(x => x.Name.ToLowerInvariant() == profile.ToLowerInvariant()).Guid;
                // With no "model", Guid.Empty is written as the profile's model.
                var smtModelGuid = Guid.Empty;
                if (model != null)
                {
                    // Post-edit models are looked up among the direction's post-edit models, and
                    // ordinary ones among SMT models of the same direction. First throws if no
                    // model has the name.
                    smtModelGuid = (!postEdit)
                        ? DataManager.GetSmtModels().First(x => string.Compare(x.Name, model, true) == 0 && x.DirId == dirId).Guid
                        : DataManager.GetPostEditModels(dirId).First(x => 0 == string.Compare(x.Name, model, true)).Guid;
                }
                var profileData = DataManager.GetTopicData(dirId, profileGuid);
                if (postEdit)
                {
                    // On SMT-origin directions, a post-edit model is stored through
                    // SetSmtModel4SMT. In every other case, SetSmtModel is used.
                    if (DataManager.GetDirectionInfo<bool>(dirId, x => (x.Origin == DirectionOrigin.Smt)))
                    {
                        profileData.SetSmtModel4SMT(smtModelGuid);
                    }
                    else
                        profileData.SetSmtModel(smtModelGuid);
                }
                else
                    profileData.SetSmtModel(smtModelGuid);
                DataManager.UpdateTopicData(dirId, profileGuid, profileData);
            }
        }

        public static void AddSmtModelService(Dictionary<string, string> prms)
        {
            // Links a model and a service found by case-insensitive name. The model lookup does
            // not consider the direction, so with equal names on several directions the first one
            // is used.
            var smtModel = DataManager.GetSmtModels().First(x => x.Name.ToLowerInvariant() == Parameters.Get(prms, "model").ToLowerInvariant()).Guid;
            var service = DataManager.GetServicesInfo().First(x => x.Name.ToLowerInvariant() == Parameters.Get(prms, "service").ToLowerInvariant()).Id;
            ProgramLib.TraceLine("Model guid: {0}", smtModel.ToString());
            ProgramLib.TraceLine("Service guid: {0}", service.ToString());
            DataManager.AddSmtModelService(smtModel, service);
        }

        /// <summary>
        /// Deploys a direction's SMT model to a translation service and then links the two. The
        /// service is resolved from "service", else from the first SMT service, else, if
        /// "create_service" is true, from a newly created one. Deployment progress is polled and
        /// printed until the task succeeds or fails.
        /// </summary>
        public static void DeploySmtModelToService(Dictionary<string, string> prms)
        {
            int dirId = Parameters.GetDirId(prms);
            var model = Parameters.Get(prms, "model");
            var modelInfo = DataManager.GetSmtModels().FirstOrDefault(x => string.Compare(x.Name, model, true) == 0 && x.DirId == dirId);
            if (modelInfo == null)
                throw new Exception("Model missing");
            var smtModelGuid = modelInfo.Guid;

            var serviceName = Parameters.GetOptional(prms, "service", "");
            if (string.IsNullOrEmpty(serviceName))
            {
                var smtService = DataManager.GetServicesInfo().FirstOrDefault(x => x.IsSmt);
                serviceName = (smtService != null) ? smtService.Name : null;
            }
            if (string.IsNullOrEmpty(serviceName) && bool.Parse(Parameters.GetOptional(prms, "create_service", "false")))
            {
                // Picks the first free name among "TS SMT", "TS SMT(2)", "TS SMT(3)" and so on,
                // compared case-insensitively. The service's web application points at the TS
                // folder under the root.
                serviceName = "TS SMT";
                int i = 2;
                while (DataManager.GetServicesInfo().FirstOrDefault(x => 0 == string.Compare(x.Name, serviceName, true)) != null)
                    serviceName = string.Format("TS SMT({0})", i++);
                IISmanager.AddWebApplication(serviceName, Path.Combine(ProgramLib.RootFolder, @"TS"), true);
                var serviceData = new ServiceData()
                {
                    Address = string.Format("http://{0}/{1}/Translator.svc", Dns.GetHostName(), serviceName),
                    BindingConfigurationName = @"KeepAliveHttpBinding",
                    BindingType = @"customBinding",
                    State = ServiceState.Worked,
                    Capacity = 4
                };
                DataManager.AddService(Guid.NewGuid(), serviceName, true, serviceData);
            }
            // By now a service name must be set. If none was found or created, reading it throws.
            var serviceGuid = DataManager.GetServicesInfo().First(x => x.Name.ToLowerInvariant() == serviceName.ToLowerInvariant()).Id;

            DeployTask newTask = null;
            var serviceData1 = DataManager.GetServiceData(serviceGuid);
            // The deploy client connects to the host of the service's address on the configured
            // deploy port, and identifies the database by the main provider's connection string.
            var serviceAddress = new Uri(serviceData1.Address).Host;
            var dcs = new DeployClientProxy(serviceAddress, ProgramLib.DCSPort);
            var deployedModels = dcs.GetDeployedModels(((Dbs16Provider)DataManager.PromtDataProvider).ConnectionString);
            if (!deployedModels.Contains(smtModelGuid))
            {
                // An existing deployment task is reused before a new one is started, so a
                // deployment already under way is not started twice.
                if (!dcs.TryGetDeployModelTask(((Dbs16Provider)DataManager.PromtDataProvider).ConnectionString, smtModelGuid, out newTask))
                    newTask = dcs.GetOrStartDeployModelTask(((Dbs16Provider)DataManager.PromtDataProvider).ConnectionString, smtModelGuid);
                // The cursor position is kept so that each progress update overwrites the same
                // console line. The trailing spaces erase leftovers of a longer earlier line.
                int left = Console.CursorLeft;
                int top = Console.CursorTop;
                while (newTask != null && newTask.State != DeployTask.DeployState.Ok && newTask.State != DeployTask.DeployState.Error)
                {
                    System.Threading.Thread.Sleep(5000);
                    dcs.TryGetDeployModelTask(((Dbs16Provider)DataManager.PromtDataProvider).ConnectionString, smtModelGuid, out newTask);
                    if (newTask != null && newTask.State != DeployTask.DeployState.Ok && newTask.State != DeployTask.DeployState.Error)
                    {
                        Console.SetCursorPosition(left, top);
                        Console.Write("{0}: {1}%          ", newTask.State, newTask.Percent);
                    }
                }
                Console.WriteLine();
                // A failed task with an exception is rethrown with that message. A failed task
                // without one ends quietly and is not linked below.
                if (newTask != null && newTask.State == DeployTask.DeployState.Error && newTask.Exception != null)
                    throw new Exception(newTask.Exception.Message);
            }
            // The model is linked when it was already deployed (no task) or when deployment
            // succeeded, and only if the link is not there yet.
            if (newTask == null || newTask.State == DeployTask.DeployState.Ok)
            {
                if (!DataManager.GetSmtModelServices(smtModelGuid).Contains(serviceGuid))
                    DataManager.AddSmtModelService(smtModelGuid, serviceGuid);
            }
        }

        /// <summary>
        /// Edits a model cache file by dumping it to a temporary text file, applying the
        /// case-insensitive regex replace, and rebuilding the cache file from the text when there
        /// were matches. The whole resulting text is printed and the temporary file is deleted.
        /// </summary>
        public static void ReplaceStringInSmtDatFile(Dictionary<string, string> prms)
        {
            var datPath = Parameters.Get(prms, "file");
            var oldString = Parameters.Get(prms, "old");
            var newString = Parameters.Get(prms, "new");

            var txtPath = Path.GetTempFileName();
            try
            {
                // Both conversions share this map, because they read the same "datfile" and
                // "txtfile" keys.
                var argsH = new Dictionary<string, string>() { { "datfile", datPath }, { "txtfile", txtPath } };
                SmtDatFileToTxt(argsH);
                var text = File.ReadAllText(txtPath);
                var res = text;
                var matches = Regex.Matches(text, oldString, RegexOptions.IgnoreCase);
                if (matches.Count != 0)
                {
                     res = Regex.Replace(text, oldString, newString, RegexOptions.IgnoreCase);
                    File.WriteAllText(txtPath, res);
                    SmtTxtFileToDat(argsH);
                }
                Console.WriteLine("Found {0} matches", matches.Count);
                Console.WriteLine(res);
            }
            finally
            {
                File.Delete(txtPath);
            }
        }

        public static void SmtDatFileToTxt(Dictionary<string, string> prms)
        {
            var datPath = Parameters.Get(prms, "datfile");
            var txtPath = Parameters.Get(prms, "txtfile");

            // Keys are Guids and values are cache entries. The tree order is computed from a
            // 16-byte key, the size of a Guid, and an assumed 512-byte value. The dump and the
            // rebuild use the same settings.
            var opts = new BPlusTree<Guid, SmtsCacheEntry>.Options(CSharpTest.Net.Serialization.PrimitiveSerializer.Guid, SmtsCacheEntry.Serializer);
            opts.CalcBTreeOrder(16, 512);
            opts.FileName = datPath;
            // The file must already exist. CreatePolicy.Never stops an empty tree from being
            // created in its place.
            opts.CreateFile = CreatePolicy.Never;

            using (var bpt = new BPlusTree<Guid, SmtsCacheEntry>(opts))
            {
                // Writes one line per entry: Guid, deployed date and path, separated by tabs.
                File.WriteAllLines(txtPath, bpt.Select(x => x.Key + "\t" + x.Value.DeployedDate + "\t" + x.Value.Path));
            }
        }

        /// <summary>
        /// Rebuilds the cache file from lines in the dump format. Every line needs at least three
        /// tab-separated fields, with a parsable Guid and date.
        /// </summary>
        public static void SmtTxtFileToDat(Dictionary<string, string> prms)
        {
            var datPath = Parameters.Get(prms, "datfile");
            var txtPath = Parameters.Get(prms, "txtfile");
            var lines = File.ReadAllLines(txtPath);

            var opts = new BPlusTree<Guid, SmtsCacheEntry>.Options(CSharpTest.Net.Serialization.PrimitiveSerializer.Guid, SmtsCacheEntry.Serializer);
            opts.CalcBTreeOrder(16, 512);
            opts.FileName = datPath;
            // CreatePolicy.Always starts from a new empty file, so entries that are not in the
            // text are dropped.
            opts.CreateFile = CreatePolicy.Always;
            using (var bpt = new BPlusTree<Guid, SmtsCacheEntry>(opts))
            {
                bpt.AddRange(lines.Select(x =>
                {
                    var parts = x.Split('\t');
                    var en = new SmtsCacheEntry()
                    {
                        DeployedDate = DateTime.Parse(parts[1]),
                        Path = parts[2]
                    };
                    // The date is parsed with the current culture, which matches the
                    // current-culture text written by SmtDatFileToTxt on the same machine.
                    return new KeyValuePair<Guid, SmtsCacheEntry>(Guid.Parse(parts[0]), en);
                }));
            }
        }

        /// <summary>
        /// Installs SMT models from zip archives. The install data folder is searched first and
        /// then the parent folder, and only the first folder containing any zip is used. Each
        /// archive whose lower-cased name starts with a known direction prefix becomes a new SMT
        /// direction with that model imported, set and deployed. If no archive matched, it throws.
        /// </summary>
        public static void FindAndInstallSMTModels(Dictionary<string, string> prms)
        {
            var ext = "*.zip";
            var folders = new[] { ProgramLib.InstallDataFolder, ProgramLib.ParentFolder };
            var supportedDirections = SlidExtensions.GetAllDirIdsRaw().Select(x => x.DirIdToPrefix()).ToArray();
            int counter = 0;
            foreach (var f in folders)
            {
                var files = Directory.GetFiles(f, ext);
                if (files != null && files.Length > 0)
                {
                    foreach (var file in files)
                    {
                        var name = Path.GetFileNameWithoutExtension(file).ToLowerInvariant();
                        // The first prefix that matches wins, and archives with no matching prefix
                        // are skipped silently.
                        var dir = supportedDirections.FirstOrDefault(x => name.StartsWith(x));
                        if (dir != null)
                        {
                            // The direction is removed first, so AddDirection's early return for
                            // existing directions does not skip the SMT setup. The model's name is
                            // the archive name without extension, lower-cased.
                            RemoveDirection(new Dictionary<string, string>() { { "dir", dir } });
                            AddDirection(new Dictionary<string, string>() { { "dir", dir }, { "origin", "smt" } });
                            ImportSmtModel(new Dictionary<string, string>() { { "dir", dir }, { "model", name }, { "path", file } });
                            SetTopicSmtModel(new Dictionary<string, string>() { { "dir", dir }, { "model", name } });
                            DeploySmtModelToService(new Dictionary<string, string>() { { "dir", dir }, { "model", name }, { "create_service", "true" } });
                            counter++;
                        }
                    }
                    // Stops after the first folder that had any zip, even if none of its files
                    // matched a prefix.
                    break;
                }
            }
            if (counter == 0)
                throw new Exception("SMT models not found. Please put zip archives with models in the same directory with installer.");
        }

        /// <summary>
        /// Copies every user of an application from another membership store, named by the
        /// "from_as" connection string, into the store of the AP database, and registers each one
        /// in the main database. The application defaults to the name shown and must exist in the
        /// source store.
        /// </summary>
        public static void CopyUsers(Dictionary<string, string> prms)
        {
            var fromAppName = Parameters.GetOptional(prms, "application", "PROMT");
            string appName = fromAppName;
            string fromAspnet = Parameters.Get(prms, "from_as");
            string asConn = ProgramLib.GetDbInfo(Db.AP).CS;
            var oldAS = new ApplicationProvider(fromAspnet);
            var asp = new ApplicationProvider(asConn);
            // Bound to the same application name, and used to register each copied user.
            var dp = new DataManager("System", ProgramLib.GetDbInfo(Db.Main).CS, appName, true);

            // Column 1 of an application row is its name.
            var fromApp = oldAS.aspnet_GetApplications().Where(x => x[1].String() == fromAppName).FirstOrDefault();
            if (fromApp == null)
                throw new Exception("Application not exists in the old server");
            var totalRecords = 0;
            // Requests all users in one page of maximum size. Each row's columns are read by
            // position.
            var userRecords = oldAS.aspnet_Membership_GetAllUsers(fromAppName, 0, Int32.MaxValue, ref totalRecords).ToArray();
            foreach (var rec in userRecords)
            {
                var userN = rec[0].String();
                var email = rec[1].String();
                var pswQuestion = rec[2].String();
                var cmnt = rec[3].String();
                var isApproved = rec[4].Boolean();
                var creatDate = rec[5].DateTime();
                var lastLoginDate = rec[6].DateTime();
                var lastActivityDate = rec[7].DateTime();
                var lastPasswordChangedDate = rec[8].DateTime();
                var userId = rec[9].Guid();
                var isLockedOut = rec[10].Boolean();
                var lastLockedOutDate = rec[11].DateTime();
                // The stored password value, its format and its salt are copied unchanged, so
                // existing passwords keep working without being decoded.
                var pswRes = oldAS.aspnet_Membership_GetPasswordWithFormat(fromAppName, rec[0].String(), 
                    false, DateTime.UtcNow).Single();
                var psw = pswRes[0].String();
                var passwordFormat = pswRes[1].Int32();
                var passwordSalt = pswRes[2].String();
                var failedAttempts = pswRes[3].Int32();
                var failedAnswers = pswRes[4].Int32();
                var isApprovedRes = pswRes[5].Boolean();
                var lastLoginDateRes = pswRes[6].DateTime();
                var lastActivityDateRes = pswRes[7].DateTime();
                Guid? newid = Guid.Empty;
                var res = asp.aspnet_Membership_CreateUser(appName, userN, psw, 
                    passwordSalt, email, null, null, isApproved, creatDate, ref newid, 
                    false, passwordFormat);
                // A non-zero result stops the copy with an exception. Users copied earlier stay in
                // the new store.
                if (res != 0)
                    throw new Exception("User cannot be added to new server, check if already exists");
                dp.AddUser(userN);
            }
        }

        /// <summary>
        /// Shares for reading, with the Everyone role of the application named by "application",
        /// every topic that the second, fixed-application manager can see in each direction of the
        /// named application.
        /// </summary>
        public static void GrantTopicPermissionsForEveryone(Dictionary<string, string> prms)
        {
            var psAppNameAs = Parameters.Get(prms, "application");
            var dp = new DataManager("System", ProgramLib.GetDbInfo(Db.Main).CS, psAppNameAs, true);
            var dp1 = new DataManager("System", ProgramLib.GetDbInfo(Db.Main).CS, "PROMT", true);
            var everyoneGuid = dp.Application.EveryoneId;
            foreach (var dir in dp.GetDirectionsForUser())
            {
                foreach (var tD in dp1.GetTopicsForUser(dir.Id))
                {
                    dp1.ShareTopic(dir.Id, tD.Guid, ObjectPermissionType.Read, new[] { everyoneGuid });
                }
            }
        }

        /// <summary>
        /// Deletes the stored profile of each user in the application named by "application", from
        /// the membership store of the AP database.
        /// </summary>
        public static void DeleteUserProfiles(Dictionary<string, string> prms)
        {
            var psAppNameAs = Parameters.Get(prms, "application");
            var asp = new ApplicationProvider(ProgramLib.GetDbInfo(Db.AP).CS);
            var dp = new DataManager("System", ProgramLib.GetDbInfo(Db.Main).CS, psAppNameAs, true);
            foreach (var curUser in dp.EnumAllUsers())
            {
                asp.aspnet_Profile_DeleteProfiles(psAppNameAs, curUser.Name);
            }
        }

        /// <summary>
        /// Deletes one user's stored profile. The application defaults to the same fixed name used
        /// by CopyUsers.
        /// </summary>
        public static void DeleteUserProfile(Dictionary<string, string> prms)
        {
            var user = Parameters.Get(prms, "user");
            var psAppNameAs = Parameters.GetOptional(prms, "application", "PROMT");
            var asp = new ApplicationProvider(ProgramLib.GetDbInfo(Db.AP).CS);
            asp.aspnet_Profile_DeleteProfiles(psAppNameAs, user);
        }
    }
}
