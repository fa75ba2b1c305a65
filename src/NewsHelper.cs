/*
 * Fetches a numbered index of news items and compares its highest number with the one stored in
 * settings. It then downloads the newer items one by one and shows each as a popup when the item's
 * zone list admits the current zone. LoadNews drives the run and logs each step, IsMyZone parses
 * the zone list, and GetAbsoluteUri completes each item's link. An item with bad XML ends the run
 * before the number is stored, so that range is tried again next time. An item that fails to
 * download is skipped and not retried.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Microsoft.Win32;
using Sybenex.Components;
using Sybenex.Properties;

namespace Sybenex
{
    /// <summary>
    /// Класс для загрузки новостей и их показа
    /// </summary>
    public static class NewsHelper
    {
        public static void LoadNews()
        {
            // Highest item number already handled; items up to and including it are not fetched
            // again.
            var curNewsNumber = (int) Settings.GetSetting("NewsNumber");

            Program.AddToLog("Загрузка новостей...", "");
            // The test flag picks one of two index locations. A null result means the download
            // failed, and the run stops here.
            var file = Utils.DownloadFileSync(Program.TestMode
                ? "http://news.example/monitor/test/news/info.xml"
                : "http://news.example/monitor/news/info.xml");
            Program.AddToLog("Загрузка файла новостей завершена " + (file != null ? "успешно!" : "с ошибкой. Прерывание процесса обновления новостей..."), "");
            if (file == null)
                return;

            Program.AddToLog("Парсинг файла новостей...", "");
            // The index is decoded as UTF-8, while the item files below are decoded as Windows
            // code page 1251.
            var fileText = Encoding.UTF8.GetString(file);

            var doc = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the XML are not fetched.
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(fileText);
            }
            catch (Exception e)
            {
                Program.AddToLog(
                    string.Format("Синтаксическая ошибка в файле новостей! Сообщение об ошибке: {0}", e.Message), "Error: ");
                return;
            }
            var root = doc.SelectSingleNode("root");

            if (root != null && root.Attributes != null)
            {
                // The root must carry a NewsNumber attribute holding an integer, which is the
                // number of the newest item on the server.
                var news = int.Parse(root.Attributes["NewsNumber"].InnerText);

                if (news <= curNewsNumber)
                {
                    Program.AddToLog("Обновление новостей не требуется: все новости загружены ранее", "");
                    return;
                }
                // After a long gap only the two newest items are fetched. With stored 5 and index
                // 10, the start becomes 8, so items 9 and 10 are loaded; with stored 9, only item
                // 10 is loaded.
                if (news - 2 > curNewsNumber)
                    curNewsNumber = news - 2;
                for (var i = curNewsNumber + 1; i <= news; i++)
                {
                    Program.AddToLog(string.Format("Загрузка файла с новостью № {0}...", i), "");
                    file = Utils.DownloadFileSync(Program.TestMode
                        ? "http://news.example/monitor/test/news/" + i + ".xml"
                        : "http://news.example/monitor/news/" + i + ".xml");
                    Program.AddToLog(
                        string.Format("Загрузка файла с новостью № {0} закончена {1}", i, file != null ? "успешно!" : "с ошибкой."), "");
                    if (file == null)
                        continue; //если файл не загружен, то переходим к следующему (если он есть)

                    fileText = Encoding.GetEncoding(1251).GetString(file);

                    var docNews = new XmlDocument();
                    docNews.XmlResolver = null;
                    try
                    {
                        docNews.LoadXml(fileText);
                    }
                    catch (Exception e)
                    {
                        Program.AddToLog(
                            string.Format("Синтаксическая ошибка в файле новости № {1}! Сообщение об ошибке: {0}", e.Message, i), "Error: ");
                        return; //если файл содержит ошибки, то мы его пропускаем и выходим: в следующий раз вызывается обновление - и файл загрузится
                    }
                    // An item with no root element passes this check and then shows nothing, since
                    // root/news is absent as well.
                    var rootNews = docNews.SelectSingleNode("root");
                    //если у нас файл не пустой и не попадает в заданную зону
                    if ((rootNews != null) && (rootNews.Attributes != null) &&
                        !IsMyZone(rootNews.Attributes["zone"].InnerText))
                    {
                        Program.AddToLog("Показ новости не требуется: абонент не принадлежит к указанной зоне", "");
                        // Only this item is skipped: later items in this range are still shown, and
                        // the number is stored at the end as for a shown item.
                        continue;
                    }
                    // ShowTime is given in seconds and converted to milliseconds, so 5 becomes
                    // 5000. The URL attribute is made absolute before being passed on.
                    var newsNode = docNews.SelectSingleNode("root/news");
                    if ((newsNode != null) && (newsNode.Attributes != null))
                        Utils.ShowMessage(newsNode.InnerText,
                            "Sybenex - " + newsNode.Attributes["Caption"].InnerText,
                            PopupType.New,
                            int.Parse(newsNode.Attributes["ShowTime"].InnerText)*1000,
                            GetAbsoluteUri(newsNode.Attributes["URL"].InnerText));
                }

                //записываем номер последней новости
                Settings.SetSetting("NewsNumber", news, RegistryValueKind.DWord);
            }
            // This point is also reached when the index has no root element; then nothing is shown
            // and the stored number stays as it was.
            GC.Collect();

            Program.AddToLog("Загрузка новостей прошла успешно!", "");
        }

        /// <summary>
        /// Links that already start with http are returned unchanged. Any other link, such as a
        /// path beginning with a slash, is appended to the portal's base address. A null link
        /// throws inside the try and yields null.
        /// </summary>
        private static string GetAbsoluteUri(string link)
        {
            try
            {
                if (link.StartsWith("http"))
                    return link;
                return "http://www.isp-portal.example" + link;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// Decides whether the current zone in Program.zone may see an item. The list is
        /// comma-separated and holds single zones, ranges written a..b, and entries negated with a
        /// leading !. Exclusions win over inclusions.
        /// </summary>
        private static bool IsMyZone(string str)
        {
            // An absent or empty list shows the item in every zone.
            if (string.IsNullOrEmpty(str))
                return true;

            // Any occurrence of -1 in the text, or the single word all, also admits every zone.
            if (str.Contains("-1") || (str.Trim() == "all"))
                return true;

            var entries = str.Trim().Split(new[] {","}, StringSplitOptions.RemoveEmptyEntries);

            var included = new List<Tuple<int, int>>();
            var excluded = new List<Tuple<int, int>>();
            foreach (var t in entries)
            {
                var entry = t.Trim();
                // The ! marker is removed before parsing, so !4..6 is stored as the excluded range
                // 4 to 6.
                var isExcluded = entry.StartsWith("!");
                if (isExcluded)
                    entry = entry.Substring(1);

                if (entry.Contains(".."))
                {
                    try
                    {
                        // A range whose ends fail to parse, or that lacks one end as in 3..,
                        // throws here and is logged and ignored. Reversed ends are put in order,
                        // so 9..2 becomes 2 to 9.
                        var ends = entry.Split(new[] {".."}, StringSplitOptions.RemoveEmptyEntries);
                        int first = int.Parse(ends[0]), last = int.Parse(ends[1]);
                        var range = Tuple.Create(Math.Min(first, last), Math.Max(first, last));
                        if (isExcluded)
                        {
                            excluded.Add(range);
                        } else
                        {
                            included.Add(range);
                        }
                    }
                    catch
                    {
                        Program.AddToLog(
                            string.Format("В файле новости в строке с допустимыми зонами указано нечисловое значение: {0}", t),
                            "Attention: ");
                    }
                } else
                {
                    try
                    {
                        // A single number is stored as a one-value range, so both kinds are tested
                        // the same way below.
                        var value = int.Parse(entry);
                        if (isExcluded)
                        {
                            excluded.Add(Tuple.Create(value, value));
                        }
                        else
                        {
                            included.Add(Tuple.Create(value, value));
                        }
                    }
                    catch
                    {
                        Program.AddToLog(string.Format("В файле новости в строке с допустимыми зонами указано нечисловое значение: {0}", t), "Attention: ");
                    }
                }

            }

            // With 1..5,!3, zone 3 is rejected here and zone 4 is accepted by the next loop. Zone
            // 7 is rejected because the include list is not empty.
            foreach (var t in excluded)
            {
                if (Program.zone >= t.Item1 && Program.zone <= t.Item2)
                    return false;
            }
            foreach (var t in included)
            {
                if (Program.zone >= t.Item1 && Program.zone <= t.Item2)
                    return true;
            }
            // When only exclusions were given, such as !2, every zone not excluded is admitted. A
            // list whose entries all failed to parse also admits every zone.
            return included.Count == 0;
        }
    }
}
