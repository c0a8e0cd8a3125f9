/*
 * Replaces the files of a desktop application beside this executable with newer copies listed in a
 * remote JSON manifest, then relaunches the application. Main runs three steps in fixed order: it
 * blocks until every process named CalsaRix has ended so its files are no longer locked, downloads
 * and installs changed files, and starts CalsaRix.exe again. Each manifest entry is first confined
 * to the base directory, skipped if its SHA-256 already matches, downloaded into a temp folder,
 * checked by size and hash, and then moved over the old file. All progress goes through Log, which
 * appends to a log file that each run starts fresh.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Net.Http;
using System.Collections.Generic;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace Updater
{
    internal class Program
    {
        /// <summary>
        /// The relaunch and final log line run even when the update fails, because ApplyUpdateAsync
        /// catches its own exceptions.
        /// </summary>
        private static async Task Main(string[] args)
        {
            // Log dosyasını oluştur
            string logFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updater_log.txt");
            // The old log is removed before the first Log call, so the file holds only this run,
            // since Log always appends.
            if (File.Exists(logFilePath)) File.Delete(logFilePath); // Önceki logu temizle
            Log("Uygulama başlatıldı.");

            Log("Güncelleme işlemi başlatıldı...");

            // CalsaRix.exe'nin kapanmasını bekle
            WaitForApplicationExit("CalsaRix");

            // Güncelleme dosyalarını uygula
            await ApplyUpdateAsync();

            // Güncelleme sonrası uygulamayı tekrar başlat
            StartApplication("CalsaRix.exe");

            Log("Güncelleme tamamlandı, uygulama yeniden başlatıldı.");
        }

        // CalsaRix.exe'nin kapanmasını bekleyen fonksiyon
        private static void WaitForApplicationExit(string appName)
        {
            Log(appName + ".exe'nin kapanmasını bekleniyor...");
            bool isRunning = true;

            // Sürekli olarak CalsaRix.exe çalışıyor mu kontrol et
            while (isRunning)
            {
                // The process list is queried again on each pass, so an instance that started
                // while others were being waited on is also waited for before the loop ends.
                Process[] processes = Process.GetProcessesByName(appName);
                if (processes.Length == 0)
                {
                    isRunning = false; // CalsaRix.exe kapalı
                }
                else
                {
                    // CalsaRix.exe çalışıyorsa, bu işlemin kapanmasını bekle
                    foreach (var process in processes)
                    {
                        if (!process.HasExited)
                        {
                            try
                            {
                                // WaitForExit without a timeout blocks until the process ends, so
                                // the updater can wait indefinitely here.
                                process.WaitForExit();
                            }
                            catch (Exception ex)
                            {
                                Log("İşlem kapanırken bir hata oluştu: " + ex.Message);
                            }
                        }
                    }

                    // Yarım saniye bekleyip tekrar kontrol et
                    Log(appName + ".exe hala çalışıyor, tekrar kontrol ediliyor...");
                    System.Threading.Thread.Sleep(500); // Yarım saniye
                }
            }

            Log(appName + ".exe kapandı.");
        }

        // Güncelleme dosyalarını indiren ve uygulayan fonksiyon
        private static async Task ApplyUpdateAsync()
        {
            string fileListUrl = "https://updates.example/update/filelist.json"; // Güncelleme dosyalarının listesi
            // The temp folder sits under the base directory, so the final move stays within one
            // volume.
            string tempDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update_temp");

            try
            {
                // A leftover folder from an interrupted run is removed so stale partial downloads
                // cannot be moved into place.
                if (Directory.Exists(tempDirectory)) Directory.Delete(tempDirectory, true);
                Directory.CreateDirectory(tempDirectory);

                using (HttpClient client = new HttpClient())
                {
                    Log("Güncelleme dosya listesi indiriliyor...");

                    string fileListContent = await client.GetStringAsync(fileListUrl);
                    // If the manifest body is the JSON literal null, fileList is null and the
                    // foreach throws, which the catch below logs as a failed update.
                    List<UpdateFile> fileList = JsonConvert.DeserializeObject<List<UpdateFile>>(fileListContent);

                    foreach (var file in fileList)
                    {
                        // GetFullPath resolves ".." segments, and Path.Combine returns a rooted
                        // RelativePath unchanged, so the check below sees where the file would
                        // really land; for example "..\x.dll" resolves outside the base directory
                        // and is skipped.
                        string destFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file.RelativePath));
                        string tempFile = Path.GetFullPath(Path.Combine(tempDirectory, file.RelativePath));

                        if (!IsInsideDirectory(AppDomain.CurrentDomain.BaseDirectory, destFile) || !IsInsideDirectory(tempDirectory, tempFile))
                        {
                            Log("Geçersiz dosya yolu, atlanıyor: " + file.RelativePath);
                            continue;
                        }

                        // Dosya mevcutsa ve güncelse, atla
                        if (File.Exists(destFile) && GetFileHash(destFile) == file.Hash)
                        {
                            Log("Dosya zaten güncel: " + file.RelativePath);
                            continue;
                        }

                        Log("Dosya indiriliyor: " + file.RelativePath);

                        // İndirilecek dosyayı geçici dizine indir
                        Directory.CreateDirectory(Path.GetDirectoryName(tempFile));

                        // A failed download skips only this entry and leaves the installed file
                        // untouched; any partial temp file is removed with the folder in finally.
                        if (!await DownloadFileAsync(file.Url, tempFile, file.Size))
                        {
                            continue;
                        }

                        // İndirilen dosyanın hash değerini doğrula
                        if (!string.Equals(GetFileHash(tempFile), file.Hash, StringComparison.OrdinalIgnoreCase))
                        {
                            Log("Dosya hash değeri beklenenden farklı, atlanıyor: " + file.RelativePath);
                            // The rejected download is deleted so it cannot be picked up by a
                            // later step.
                            File.Delete(tempFile);
                            continue;
                        }

                        // Dosyayı hedef yere taşı
                        Log("Dosya taşınıyor: " + file.RelativePath);

                        // Eski dosyayı sil
                        if (File.Exists(destFile))
                        {
                            Log("Hedef dosya siliniyor: " + destFile);
                            // The old file is deleted first because the two-argument File.Move
                            // throws when the destination already exists.
                            File.Delete(destFile);
                        }

                        // Yeni dosyayı taşı
                        Directory.CreateDirectory(Path.GetDirectoryName(destFile));
                        File.Move(tempFile, destFile);

                        Log("Dosya başarıyla taşındı: " + file.RelativePath);
                    }
                }

                Log("Güncelleme tamamlandı.");
            }
            catch (Exception ex)
            {
                // One exception stops the remaining entries, while files already moved stay
                // replaced, so the install can end up partly updated.
                Log("Güncelleme uygulanırken bir hata oluştu: " + ex.Message);
            }
            finally
            {
                // Geçici dizinin silinmesi
                if (Directory.Exists(tempDirectory)) Directory.Delete(tempDirectory, true);
            }
        }

        // Belirli bir URL'den dosya indiren fonksiyon
        private static async Task<bool> DownloadFileAsync(string fileUrl, string destinationPath, long expectedSize)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    Log("Dosya indiriliyor: " + fileUrl);

                    // ResponseHeadersRead returns once headers arrive, so the body is streamed to
                    // disk rather than buffered in memory.
                    using (HttpResponseMessage response = await client.GetAsync(fileUrl, HttpCompletionOption.ResponseHeadersRead))
                    {
                        // A non-success status throws and ends in the catch below, which turns it
                        // into a false return.
                        response.EnsureSuccessStatusCode();
                        using (Stream stream = await response.Content.ReadAsStreamAsync())
                        using (FileStream fileStream = new FileStream(destinationPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            await stream.CopyToAsync(fileStream);
                        }
                    }

                    // İndirme işlemi tamamlandığında doğrulama yapıyoruz
                    var fileInfo = new FileInfo(destinationPath);
                    if (fileInfo.Length != expectedSize)
                    {
                        // Thrown inside the try so the catch below logs it and returns false, like
                        // any other download failure.
                        throw new Exception("Dosya boyutu beklenenden farklı. İndirme hatalı olabilir.");
                    }

                    Log("Dosya başarıyla indirildi: " + destinationPath);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log("Dosya indirilirken bir hata oluştu: " + ex.Message);
                return false;
            }
        }

        // Dosya hash değeri hesaplama fonksiyonu
        private static string GetFileHash(string filePath)
        {
            using (SHA256 sha256 = SHA256.Create())
            using (FileStream stream = File.OpenRead(filePath))
            {
                byte[] hashBytes = sha256.ComputeHash(stream);
                // BitConverter yields "AB-CD-…", so removing dashes and lowercasing gives a
                // 64-character lowercase hex string for SHA-256.
                return BitConverter.ToString(hashBytes).Replace("-", "").ToLowerInvariant(); // Küçük harfe çevir
            }
        }

        // Yolun verilen dizin içinde kalıp kalmadığını kontrol eden fonksiyon
        private static bool IsInsideDirectory(string baseDirectory, string fullPath)
        {
            // Adding the separator prevents sibling-prefix matches: with base "C:\App" the prefix
            // is "C:\App\", so "C:\AppData\x" is rejected while "C:\App\lib\x" passes. fullPath
            // must already be absolute, which the caller ensures.
            string basePath = Path.TrimEndingDirectorySeparator(Path.GetFullPath(baseDirectory)) + Path.DirectorySeparatorChar;
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        // Uygulamayı başlatan fonksiyon
        private static void StartApplication(string appName)
        {
            string appPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, appName);
            // A missing executable is only logged, so the updater exits without relaunching
            // anything.
            if (File.Exists(appPath))
            {
                Log("Uygulama başlatılıyor: " + appName);
                Process.Start(appPath);
            }
            else
            {
                Log(appName + " bulunamadı!");
            }
        }

        // Log kaydı yapan fonksiyon
        private static void Log(string message)
        {
            try
            {
                // Log dosya yolu, her zaman uygulama dizininde olacak
                string logFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "updater_log.txt");

                // Dosyaya yaz
                using (StreamWriter writer = new StreamWriter(logFilePath, true)) // 'true' parametresi, dosyayı her zaman ekleme modunda açar.
                {
                    string logMessage = $"{DateTime.Now}: {message}";
                    writer.WriteLine(logMessage);
                    Console.WriteLine(logMessage); // Ayrıca ekrana da yazdırıyoruz
                }
            }
            catch (Exception ex)
            {
                // A failure to write the log only reaches the console, so logging never stops an
                // update.
                Console.WriteLine("Log dosyasına yazarken bir hata oluştu: " + ex.Message);
            }
        }

    }

    // Güncelleme dosyasının özelliklerini içeren sınıf
    internal class UpdateFile
    {
        /// <summary>
        /// Newtonsoft fills these properties from manifest fields of the same name. RelativePath is
        /// resolved against both the base and temp directories, Url is the download source, Hash is
        /// compared with GetFileHash output, and Size is the exact byte length the download must
        /// have.
        /// </summary>
        public string RelativePath { get; set; }
        public string Url { get; set; }
        public string Hash { get; set; }
        public long Size { get; set; }
    }
}
