// Stand-in for the game's web services: LastVersion.ashx (version check, ban, news, prices), SetNews.ashx,
// GetTopScores.ashx and GameCenter.ashx (tournament games, game-center users). An HTTP listener on 127.0.0.1,
// port 18080 ("--web-port <n>"), answering from the files in Data/ ("--web-data <folder>") and keeping there
// what is posted to it.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using TournamentUtils.Models;
using UnityUtils;

namespace Servers
{
    public static partial class Program
    {
        /// <summary>The languages of the news, in the game's Language order</summary>
        private static readonly string[] NewsLanguages = { "English", "Russian", "German", "French", "Spanish" };

        private static HttpListener webListener;
        private static string webData;

        private static void StartWebServices(string[] args)
        {
            webData = Argument(args, "--web-data") ?? Path.Combine(AppContext.BaseDirectory, "Data");
            if (webListener != null)
            {
                return;
            }

            webListener = new HttpListener();
            webListener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", Argument(args, "--web-port") ?? "18080"));
            webListener.Start();
            new Thread(ServeWeb) { IsBackground = true }.Start(webListener);
        }

        private static void StopWebServices()
        {
            if (webListener != null)
            {
                webListener.Close();
                webListener = null;
            }
        }

        private static void ServeWeb(object listener)
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = ((HttpListener)listener).GetContext();
                }
                catch (Exception)
                {
                    // Stopped.
                    return;
                }

                HttpListenerRequest request = context.Request;
                Console.WriteLine("web: {0} {1}", request.HttpMethod, request.RawUrl);
                string answer;
                try
                {
                    string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                    answer = AnswerWeb(request.Url.AbsolutePath.Trim('/'), request.QueryString, body);
                    context.Response.StatusCode = answer == null ? 404 : 200;
                }
                catch (Exception e)
                {
                    answer = e.Message;
                    context.Response.StatusCode = 500;
                }

                byte[] bytes = Encoding.UTF8.GetBytes(answer ?? "Not found");
                context.Response.ContentType = "text/plain; charset=utf-8";
                try
                {
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
                catch (Exception)
                {
                    // The game gave up waiting (its request timed out) and closed the connection.
                }
            }
        }

        private static string AnswerWeb(string page, NameValueCollection query, string body)
        {
            switch (page)
            {
                case "LastVersion.ashx":
                    return LastVersion(query, body);
                case "SetNews.ashx":
                    return SetNews(query);
                case "GetTopScores.ashx":
                    return GetTopScores(query);
                case "GameCenter.ashx":
                    return GameCenter(query);
            }

            return null;
        }

        /// <summary>
        /// The body is "edition|version|device id". A blocked device gets BLOCKED to every request;
        /// else GetPrices gets the price list, GetNews=(language + 1) the news in that language (English
        /// when there is none in it), and the plain check NEEDTORESTORE once for a device listed to
        /// restore, UPDATEPATH for a version older than the edition's last one, else SUCCESS.
        /// </summary>
        private static string LastVersion(NameValueCollection query, string body)
        {
            string[] user = body.Split('|');
            string device = user.Length == 3 ? user[2] : string.Empty;
            string[] blocked = WebLines("Blocked.txt").Select(line => line.Split(new[] { '|' }, 2)).FirstOrDefault(line => line[0] == device);
            if (blocked != null)
            {
                return "BLOCKED:" + (blocked.Length > 1 ? blocked[1] : string.Empty);
            }

            if (query["GetPrices"] != null)
            {
                return "PRICES:" + string.Join("|", WebLines("Prices.txt"));
            }

            if (query["GetNews"] != null)
            {
                string[] news = ReadNews();
                int language = Parser.To<int>(query["GetNews"]) - 1;
                return "NEWS:" + news[language >= 0 && language < news.Length && news[language].Length > 0 ? language : 0];
            }

            List<string> restore = WebLines("Restore.txt");
            if (restore.Remove(device))
            {
                File.WriteAllLines(WebFile("Restore.txt"), restore);
                return "NEEDTORESTORE";
            }

            Version version;
            foreach (string[] last in WebLines("LastVersion.txt").Select(line => line.Split('|')))
            {
                if (user.Length == 3 && last[0] == user[0] && Version.TryParse(user[1], out version) && version < new Version(last[1]))
                {
                    return "UPDATEPATH:" + last[2];
                }
            }

            return "SUCCESS";
        }

        /// <summary>
        /// Keeps the news of the five languages when the token is the one over them.
        /// </summary>
        private static string SetNews(NameValueCollection query)
        {
            string[] news = NewsLanguages.Select(language => query[language] ?? string.Empty).ToArray();
            if (query["SecureToken"] != WebToken(news))
            {
                return "Wrong token";
            }

            File.WriteAllLines(WebFile("News.txt"), news.Select(Uri.EscapeDataString));
            return "News set";
        }

        /// <summary>
        /// The table holds "device id|pilot name|" and one value per order. "top" gives that many entries
        /// by the order, "id" the device's own entry (place 0 when it is not in the table); deaths and
        /// crashes per hour rank the lowest first.
        /// </summary>
        private static string GetTopScores(NameValueCollection query)
        {
            int order = Parser.To<int>(query["order"]);
            Func<string[], float> score = row => Parser.To<float>(row[order + 2]);
            IEnumerable<string[]> rows = WebLines("TopScores.txt").Select(line => line.Split('|')).Where(row => row.Length > order + 2);
            List<string[]> table = (order == 12 || order == 13 ? rows.OrderBy(score) : rows.OrderByDescending(score)).ToList();
            string id = query["id"];
            if (id == null)
            {
                return string.Join("\n", table.Take(Parser.To<int>(query["top"])).Select((row, i) => ScoreEntry(i + 1, row[0], row[1], score(row))));
            }

            int place = table.FindIndex(row => row[0] == id) + 1;
            return ScoreEntry(place, id, query["name"], place > 0 ? score(table[place - 1]) : 0);
        }

        /// <summary>
        /// Tournament games are kept as Games/(id).json; users as "device id|name|experience" and the
        /// commands users sent each other as "from device id|to device id|command".
        /// </summary>
        private static string GameCenter(NameValueCollection query)
        {
            string id = query["Id"];
            switch (query["Method"])
            {
                case "UpdateUserInfo":
                    List<string> users = WebLines("Users.txt").Where(line => line.Split('|')[0] != id).ToList();
                    users.Add(string.Join("|", id, query["Name"], query["Experience"]));
                    File.WriteAllLines(WebFile("Users.txt"), users);
                    return WebJson(new JsonBase());
                case "DeleteAllSentUserCommands":
                    File.WriteAllLines(WebFile("UserCommands.txt"), WebLines("UserCommands.txt").Where(line => line.Split('|')[0] != id));
                    return WebJson(new JsonBase());
            }

            string path = WebFile(Path.Combine("Games", Parser.To<int>(query["GameId"]) + ".json"));
            if (!File.Exists(path))
            {
                return WebJson(new JsonBase { Error = "No game " + query["GameId"] });
            }

            TournamentGame game;
            using (FileStream file = File.OpenRead(path))
            {
                game = (TournamentGame)new DataContractJsonSerializer(typeof(TournamentGame)).ReadObject(file);
            }

            // A game's results are kept beside it in the tournament format (the results column of a database).
            string results = Path.ChangeExtension(path, ".results");
            game.DeserializeResults(File.Exists(results) ? File.ReadAllText(results) : null);

            switch (query["Method"])
            {
                case "GetGameDetails":
                    return WebJson(game);
                case "MarkGameServerAsStarted":
                    if (game.Status == TournamentGameStatus.Finished)
                    {
                        return WebJson(new JsonBase { Error = "Game " + game.Id + " is finished" });
                    }

                    game.Server = new TournamentServer { IpAddress = query["IpAddress"], Port = Parser.To<int>(query["Port"]) };
                    game.Status = TournamentGameStatus.Started;
                    break;
                default:
                    return null;
            }

            File.WriteAllText(results, game.SerializeResults());
            game.Results = null;
            File.WriteAllText(path, WebJson(game));
            return WebJson(new JsonBase());
        }

        private static string[] ReadNews()
        {
            string path = WebFile("News.txt");
            List<string> news = File.Exists(path) ? File.ReadAllLines(path).Select(Uri.UnescapeDataString).ToList() : new List<string>();
            while (news.Count < NewsLanguages.Length)
            {
                news.Add(string.Empty);
            }

            return news.ToArray();
        }

        private static string ScoreEntry(int place, string id, string name, float score)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}|{1}|{2}|{3}", place, id, name, score);
        }

        private static string WebFile(string name)
        {
            return Path.Combine(webData, name);
        }

        private static string WebJson(object value)
        {
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(value.GetType()).WriteObject(stream, value);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>The lines of a data file, without blank lines and "#" comments</summary>
        private static List<string> WebLines(string name)
        {
            string path = WebFile(name);
            return File.Exists(path) ? File.ReadAllLines(path).Where(line => line.Trim().Length > 0 && !line.StartsWith("#")).ToList() : new List<string>();
        }

        /// <summary>The game's secure token over the values (SecureUtils.GenerateSecureToken)</summary>
        private static string WebToken(string[] values)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(string.Concat(values.Select(value => value + "\n"))));
                return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
            }
        }
    }
}
