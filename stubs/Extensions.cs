// Stand-in for the extension helpers of the host program's SDK that the plug-in calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;

namespace Obsalin
{
    public static class Extensions
    {
        /// <summary>The value as T: a JSON text is read as JSON first; the default when it is null or does not convert.</summary>
        public static T ConvertTo<T>(this object value, T defaultValue = default)
        {
            try
            {
                if (value is string text)
                {
                    try
                    {
                        var read = JsonConvert.DeserializeObject<T>(text);
                        return read == null ? defaultValue : read;
                    }
                    catch (JsonException) { }
                }
                var converted = (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
                return converted == null ? defaultValue : converted;
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is NullReferenceException)
            {
                return defaultValue;
            }
        }

        /// <summary>A JSON array as a list; empty when the text is no such array.</summary>
        public static List<T> ConvertToList<T>(this string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<List<T>>(json) ?? new List<T>();
            }
            catch (JsonException)
            {
                return new List<T>();
            }
        }

        /// <summary>The digits of a number written with separators and units: "350 000 €" gives "350000".</summary>
        public static string NumberFormat(this string text) => new string(text.Where(c => c >= '0' && c <= '9').ToArray());

        /// <summary>Digits of any script as 0 to 9.</summary>
        public static string ToLatinNumber(this string text) => new string(text.Select(c => char.IsDigit(c) ? (char)('0' + (int)char.GetNumericValue(c)) : c).ToArray());

        public static string Left(this string text, int length) => text.Substring(0, Math.Min(Math.Max(length, 0), text.Length));

        public static string Right(this string text, int length) => text.Substring(text.Length - Math.Min(Math.Max(length, 0), text.Length));

        /// <summary>The text between the first start and the end after it; empty when either is missing.</summary>
        public static string GetBetween(this string text, string start, string end)
        {
            var from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            var to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }

        public static string[] Split(this string text, string separator, StringSplitOptions options) => text.Split(new[] { separator }, options);

        static RSACryptoServiceProvider Rsa(string key) => new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "Obsalin" + key });

        /// <summary>The text encrypted with the RSA key pair kept under the key's name, in Base64.</summary>
        public static string EncryptRSA(this string text, string key)
        {
            using (var rsa = Rsa(key)) return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
        }

        public static string DecryptRSA(this string text, string key)
        {
            using (var rsa = Rsa(key)) return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
        }

        /// <summary>Has the browser load none of the URLs that match the patterns.</summary>
        public static void InitFilterUrl(this Microsoft.Web.WebView2.WinForms.WebView2 browser, IEnumerable<string> urls, CoreWebView2WebResourceContext context)
        {
            foreach (var url in urls) browser.CoreWebView2.AddWebResourceRequestedFilter(url, context);
        }

        public static void Log<T>(this IEnumerable<T> items, string message) => _Utility.Log($"{message} ({items.Count()})");
    }
}
