/*
 * Holds user data and wraps calls to a remote API that takes form posts: logging in with username,
 * password and CPU id, listing users, updating email or password, and fetching the button ids
 * visible to a role. Each call posts URL-encoded fields that include an action key and parses the
 * JSON reply. On an HTTP failure or any exception it shows a message box and returns null, false
 * or an empty list instead of throwing. GetCpuId reads the local processor id through WMI.
 * GetDbConnectionInfoAsync builds a connection string into the static field from the host,
 * database, user and password in the reply.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Management; // Required for CPU ID
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ElroRa.Models
{
    public class User
    {
        /// <summary>
        /// Static and shared by all instances; only GetDbConnectionInfoAsync assigns it, and it
        /// stays null until that call succeeds.
        /// </summary>
        private static string connectionString;

        public int Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public DateTime Birthdate { get; set; }
        public string PreferredLink { get; set; } // Added PreferredLink property
        public string Role { get; set; } // Role property
        /// <summary>
        /// LoginAsync and GetUsersAsync fill this from the server reply; GetCpuId never sets it.
        /// </summary>
        public string CpuId { get; set; }


        public User()
        {

        }

        public static string GetCpuId()
        {
            string cpuId = string.Empty;
            ManagementObjectSearcher mbs = new ManagementObjectSearcher("select ProcessorId from Win32_Processor");
            // Only the first processor returned by the query is read, and the loop breaks after
            // it; if the query yields none, the empty string is returned.
            foreach (ManagementObject mo in mbs.Get())
            {
                cpuId = mo["ProcessorId"].ToString();
                break;
            }
            return cpuId;
        }

        // Retrieve the database connection information from the API and set the connection string
        private static async Task<bool> GetDbConnectionInfoAsync()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    var apiUrl = "https://userportal.example/userloginpass.php";
                    var content = new FormUrlEncodedContent(new[] { new System.Collections.Generic.KeyValuePair<string, string>("action", "get_db_info") });
                    var response = await client.PostAsync(apiUrl, content);
                    // The body is read before the status check, but on a failed status only the
                    // reason phrase is shown.
                    var responseString = await response.Content.ReadAsStringAsync();

                    if (!response.IsSuccessStatusCode)
                    {
                        MessageBox.Show("Error fetching database info: " + response.ReasonPhrase, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // JObject.Parse throws on a reply that is not a JSON object, and the catch
                    // turns that into a message box and false.
                    var dbInfo = JObject.Parse(responseString);
                    // All four keys must be present; if any is missing, the static field keeps its
                    // previous value and false is returned.
                    if (dbInfo != null && dbInfo["host"] != null && dbInfo["dbname"] != null && dbInfo["user"] != null && dbInfo["pass"] != null)
                    {
                        string host = dbInfo["host"].ToString();
                        string dbName = dbInfo["dbname"].ToString();
                        string user = dbInfo["user"].ToString();
                        string pass = dbInfo["pass"].ToString();
                        // Values are inserted unchanged into semicolon-separated key=value pairs,
                        // with the charset fixed to utf8mb4.
                        connectionString = $"Server={host};Database={dbName};User={user};Password={pass};charset=utf8mb4;";
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("Failed to retrieve valid database connection information.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        // Login method to authenticate user via API
        public static async Task<User> LoginAsync(string username, string password, string cpuId)
        {




            try
            {
                using (var client = new HttpClient())
                {
                    var apiUrl = "https://userportal.example/userloginpass.php";
                    // Four form fields are posted: the action plus the username, password and
                    // cpuId arguments, passed through unchanged.
                    var content = new FormUrlEncodedContent(new[]
                    {
                        new System.Collections.Generic.KeyValuePair<string, string>("action", "login"),
                        new System.Collections.Generic.KeyValuePair<string, string>("username", username),
                        new System.Collections.Generic.KeyValuePair<string, string>("password", password),
                        new System.Collections.Generic.KeyValuePair<string, string>("cpu_id", cpuId)
                    });

                    var response = await client.PostAsync(apiUrl, content);

                    if (!response.IsSuccessStatusCode)
                    {
                        // On a failed status the body is never read; only the reason phrase
                        // reaches the user, and null is returned.
                        MessageBox.Show("Giriş başarısız oldu: " + response.ReasonPhrase, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }

                    var responseString = await response.Content.ReadAsStringAsync();
                    var responseJson = JObject.Parse(responseString);

                    // Success needs the reply's status field to equal exactly "success". A missing
                    // field gives null and falls to the failure branch, which shows the reply's
                    // message field.
                    if (responseJson["status"]?.ToString() == "success")
                    {
                        // Only four properties are set, and CpuId comes from the reply rather than
                        // from the cpuId argument; any reply field that is absent leaves its
                        // property null.
                        var user = new User
                        {
                            Username = username,
                            Role = responseJson["role"]?.ToString(),
                            PreferredLink = responseJson["preferredLink"]?.ToString(),
                            CpuId = responseJson["CpuId"]?.ToString() // Yanıttan CPU ID'yi al
                        };
                        return user;
                    }
                    else
                    {
                        MessageBox.Show($"Giriş başarısız oldu: {responseJson["message"]}", "Giriş Başarısız", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bir hata oluştu: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
        public static async Task<List<User>> GetUsersAsync()
        {
            try
            {
                using (var client = new HttpClient())
                {
                    var apiUrl = "https://userportal.example/userloginpass.php";
                    var content = new FormUrlEncodedContent(new[] { new System.Collections.Generic.KeyValuePair<string, string>("action", "get_users") });
                    var response = await client.PostAsync(apiUrl, content);
                    var responseString = await response.Content.ReadAsStringAsync();

                    if (!response.IsSuccessStatusCode)
                    {
                        MessageBox.Show("Failed to fetch users: " + response.ReasonPhrase, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return new List<User>();
                    }

                    // The reply must be a JSON array of objects; anything else throws and is
                    // caught, which yields an empty list.
                    var users = JArray.Parse(responseString);
                    var userList = new List<User>();
                    foreach (var user in users)
                    {
                        // Each field is converted by an explicit cast. A missing or non-numeric ID
                        // throws, and the catch then drops the whole list, not just that entry;
                        // missing string fields become null.
                        userList.Add(new User
                        {
                            Id = (int)user["ID"],
                            Username = (string)user["Username"],
                            Role = (string)user["Role"],
                            PreferredLink = (string)user["PreferredLink"],
                            CpuId = (string)user["CpuId"]
                        });
                    }
                    return userList;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return new List<User>();
            }
        }

        public static async Task<bool> UpdateUserAsync(User user)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    var apiUrl = "https://userportal.example/updateuser.php";
                    var keyValues = new List<System.Collections.Generic.KeyValuePair<string, string>> {
                    new System.Collections.Generic.KeyValuePair<string, string>("action", "update_user"),
                    new System.Collections.Generic.KeyValuePair<string, string>("username", user.Username)
                };

                    // Email and password are added only when non-empty, so a user with just a new
                    // email sends action, username and email; username is always sent.
                    if (!string.IsNullOrEmpty(user.Email))
                    {
                        keyValues.Add(new System.Collections.Generic.KeyValuePair<string, string>("email", user.Email));
                    }
                    if (!string.IsNullOrEmpty(user.Password))
                    {
                        keyValues.Add(new System.Collections.Generic.KeyValuePair<string, string>("password", user.Password));
                    }

                    var content = new FormUrlEncodedContent(keyValues);
                    var response = await client.PostAsync(apiUrl, content);
                    var responseString = await response.Content.ReadAsStringAsync();

                    if (!response.IsSuccessStatusCode)
                    {
                        MessageBox.Show("Kullanıcı bilgileri güncellenemedi: " + response.ReasonPhrase, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    var responseJson = JObject.Parse(responseString);
                    // A reply whose status is not "success" returns false without any message;
                    // only HTTP errors and exceptions show one.
                    return responseJson["status"]?.ToString() == "success";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Bir hata oluştu: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        public static async Task<List<string>> GetVisibleButtonsForRoleAsync(string role)
        {
            try
            {
                using (var client = new HttpClient())
                {
                    var apiUrl = "https://userportal.example/userloginpass.php";
                    var content = new FormUrlEncodedContent(new[]
                    {
                    new System.Collections.Generic.KeyValuePair<string, string>("action", "get_visible_buttons"),
                    new System.Collections.Generic.KeyValuePair<string, string>("role", role)
                });

                    var response = await client.PostAsync(apiUrl, content);
                    var responseString = await response.Content.ReadAsStringAsync();

                    if (!response.IsSuccessStatusCode)
                    {
                        MessageBox.Show("Failed to fetch visible buttons: " + response.ReasonPhrase, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return new List<string>();
                    }

                    var buttonIds = JArray.Parse(responseString);
                    // ToObject turns each array element into a string; a reply that is not a JSON
                    // array throws earlier at Parse and ends in an empty list.
                    return buttonIds.ToObject<List<string>>();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred while fetching button visibility data: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return new List<string>();
            }
        }
    }
}
