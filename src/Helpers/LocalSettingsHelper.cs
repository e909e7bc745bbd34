/*
 * Holds application settings in a process-wide dictionary that mirrors one JSON object on disk.
 * The static constructor loads the file once and maps JSON scalars back to bool, long, double or
 * string. Every SetValue or SetValues call then rewrites the whole file while holding the same
 * lock. TryGetValue reads under that lock and converts outside it, so a value saved as int comes
 * back after a restart as long and is still readable as int. Writes go through a temporary file
 * and a replace, and unparsable JSON is copied aside while the dictionary stays empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace AnywhereWinUI.Helpers;

/// <summary>
/// UWP 版本使用 Windows.Storage.ApplicationData.Current.LocalSettings 存储；
/// WinUI 3 unpackaged 版本改为基于 %AppData%\SwellProxy\local_settings.json 持久化，
/// 不再回退到 HKCU\Software\SwellProxy 注册表路径。
/// </summary>
public static class LocalSettingsHelper
{
    private static readonly string SettingsPath = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
        "SwellProxy", "local_settings.json");

    /// <summary>
    /// Guards both the dictionary and the file; every read, write and save takes it.
    /// </summary>
    private static readonly object _sync = new();
    /// <summary>
    /// Values are kept as the loaded or caller-supplied object, not as JSON nodes; conversion to a
    /// requested type happens only in TryGetValue.
    /// </summary>
    private static readonly Dictionary<string, object?> _settings = new();
    private static readonly JsonSerializerOptions _writeOptions = new() { WriteIndented = true };

    /// <summary>
    /// Runs once, before the first use of any member, so callers never see settings before the load
    /// attempt.
    /// </summary>
    static LocalSettingsHelper()
    {
        Load();
    }

    private static void Load()
    {
        lock (_sync)
        {
            try
            {
                // A missing or blank file leaves the dictionary empty, and the next save creates
                // the file.
                if (!File.Exists(SettingsPath)) return;
                var json = File.ReadAllText(SettingsPath, Encoding.UTF8);
                if (string.IsNullOrWhiteSpace(json)) return;

                // The dictionary is cleared only after the text has parsed as an object, so a
                // parse failure never removes loaded entries.
                if (JsonNode.Parse(json) is not JsonObject obj) return;
                _settings.Clear();

                foreach (var kv in obj)
                {
                    // Nested objects and arrays are kept as their JSON text; a null value leaves
                    // the key absent.
                    if (kv.Value is not JsonValue jsonValue)
                    {
                        if (kv.Value != null) _settings[kv.Key] = kv.Value.ToJsonString();
                        continue;
                    }

                    // 按原始类型回转，避免 bool/long 被一律降级成字符串。
                    if (jsonValue.TryGetValue<bool>(out var b)) _settings[kv.Key] = b;
                    else if (jsonValue.TryGetValue<long>(out var l)) _settings[kv.Key] = l;
                    else if (jsonValue.TryGetValue<double>(out var d)) _settings[kv.Key] = d;
                    else if (jsonValue.TryGetValue<string>(out var s)) _settings[kv.Key] = s;
                    else _settings[kv.Key] = kv.Value.ToJsonString();
                }
            }
            catch
            {
                // JSON 损坏时先备份再恢复空配置，避免静默丢失证据。
                BackupCorruptFileBestEffort(SettingsPath);
            }
        }
    }

    /// <summary>
    /// Callers must already hold _sync, because this enumerates the shared dictionary; it rewrites
    /// the entire file rather than a single key.
    /// </summary>
    private static void SaveLocked()
    {
        try
        {
            var dir = Path.GetDirectoryName(SettingsPath);
            if (dir != null && !Directory.Exists(dir)) Directory.CreateDirectory(dir);

            var obj = new JsonObject();
            foreach (var kv in _settings)
            {
                switch (kv.Value)
                {
                    case bool b: obj[kv.Key] = b; break;
                    case int i: obj[kv.Key] = i; break;
                    case long l: obj[kv.Key] = l; break;
                    case float f: obj[kv.Key] = f; break;
                    case double d: obj[kv.Key] = d; break;
                    case string s: obj[kv.Key] = s; break;
                    case IFormattable frm:
                        // 其余可格式化类型走不变区文化序列化，避免本地化小数点造成配置损坏。
                        obj[kv.Key] = frm.ToString(null, CultureInfo.InvariantCulture);
                        break;
                    // A null value takes this branch and is written as JSON null, which Load then
                    // skips.
                    default: obj[kv.Key] = kv.Value?.ToString(); break;
                }
            }

            var content = obj.ToJsonString(_writeOptions);
            // Any exception here, including one thrown by the atomic write, is swallowed, so the
            // in-memory value stays set even when disk persistence fails.
            WriteAllTextAtomic(SettingsPath, content);
        }
        catch { /* 忽略 IO 异常，保持原实现行为 */ }
    }

    /// <summary>
    /// Each call triggers a full save; use SetValues for many keys so the file is written once.
    /// </summary>
    public static void SetValue(string key, object value)
    {
        lock (_sync)
        {
            _settings[key] = value;
            SaveLocked();
        }
    }

    /// <summary>
    /// 批量写入多个键值后仅保存一次磁盘，用于工具箱备份恢复等场景。
    /// </summary>
    public static void SetValues(IEnumerable<KeyValuePair<string, object?>> values)
    {
        // All keys are applied and saved under one lock hold, so readers never see half of a
        // batch.
        lock (_sync)
        {
            foreach (var kv in values)
            {
                _settings[kv.Key] = kv.Value;
            }

            SaveLocked();
        }
    }

    /// <summary>
    /// Returns false, with value set to default, when the key is missing or no conversion below
    /// matches; a stored value of the exact type is returned as is.
    /// </summary>
    public static bool TryGetValue<T>(string key, out T? value)
    {
        object? raw;
        lock (_sync)
        {
            if (!_settings.TryGetValue(key, out raw))
            {
                value = default;
                return false;
            }
        }

        try
        {
            if (raw is T typed)
            {
                value = typed;
                return true;
            }

            // 数值类型允许跨类型读取，尽量兼容 JSON 数字与旧配置保存的字符串。
            if (typeof(T) == typeof(string))
            {
                // Any stored type is accepted as a string; a stored null yields an empty string,
                // not null.
                value = (T)(object)(raw?.ToString() ?? string.Empty);
                return true;
            }

            if (typeof(T) == typeof(bool))
            {
                // 兼容直接从文本编辑 JSON 的写法，例如 "RunAsAdmin": "true"。
                if (raw is string s && bool.TryParse(s, out var b))
                {
                    value = (T)(object)b;
                    return true;
                }
            }

            if (typeof(T) == typeof(int))
            {
                // Example: 1080 saved as int reloads as long 1080 and passes the range check;
                // 3000000000 fails it and, not being a string, falls through to false.
                if (raw is long l && l is >= int.MinValue and <= int.MaxValue)
                {
                    value = (T)(object)(int)l;
                    return true;
                }

                if (raw is string s && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i))
                {
                    value = (T)(object)i;
                    return true;
                }
            }

            if (typeof(T) == typeof(long))
            {
                // Covers values set during this session, which are still int before any reload
                // turns them into long.
                if (raw is int i)
                {
                    value = (T)(object)(long)i;
                    return true;
                }

                if (raw is string s && long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var l))
                {
                    value = (T)(object)l;
                    return true;
                }
            }

            if (typeof(T) == typeof(double))
            {
                if (raw is long l)
                {
                    value = (T)(object)(double)l;
                    return true;
                }

                if (raw is int i)
                {
                    value = (T)(object)(double)i;
                    return true;
                }

                if (raw is string s && double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var d))
                {
                    value = (T)(object)d;
                    return true;
                }
            }

            if (typeof(T) == typeof(float))
            {
                // A float saved as JSON reloads as double, or as long when it has no fraction.
                if (raw is double d)
                {
                    value = (T)(object)(float)d;
                    return true;
                }

                if (raw is long l)
                {
                    value = (T)(object)(float)l;
                    return true;
                }
            }
        }
        catch
        {
            // 类型转换失败时统一视为未命中，让调用方使用默认值。
        }

        // Reached when T is none of the handled types or the raw value cannot be converted.
        value = default;
        return false;
    }

    /// <summary>
    /// 原子写入磁盘，避免半写入导致 local_settings.json 损坏后被整体清空。
    /// </summary>
    internal static void WriteAllTextAtomic(string targetPath, string content)
    {
        var dir = Path.GetDirectoryName(targetPath);
        if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            Directory.CreateDirectory(dir);

        // 写到同目录下的临时文件后再 Move，保证 local_settings.json 的原子替换。
        var tempPath = $"{targetPath}.{Guid.NewGuid():N}.tmp";
        try
        {
            using (var fs = new FileStream(tempPath, FileMode.Create, FileAccess.Write, FileShare.None))
            using (var writer = new StreamWriter(fs, new UTF8Encoding(false)))
            {
                writer.Write(content);
                writer.Flush();
                // Flushing the writer pushes buffered text into the stream, and flushing with
                // flushToDisk asks the OS to write it to storage before the move makes the new
                // content visible.
                fs.Flush(flushToDisk: true);
            }

            // 第二参数 true 表示允许覆盖目标文件，Windows NTFS 下等价于原子替换。
            File.Move(tempPath, targetPath, overwrite: true);
        }
        finally
        {
            try
            {
                // After a successful move the temporary path no longer exists, so this deletes
                // only a file left behind by a failed write or move.
                if (File.Exists(tempPath)) File.Delete(tempPath);
            }
            catch { /* 临时文件清理失败不影响主流程，下次启动或下次写入会覆盖 */ }
        }
    }

    /// <summary>
    /// 解析失败前的 best-effort 备份，避免坏 JSON 在下一次 SaveLocked 自动覆盖后证据消失。
    /// </summary>
    internal static void BackupCorruptFileBestEffort(string path)
    {
        try
        {
            if (!File.Exists(path)) return;
            // 0 字节通常是首次创建空配置或磁盘满导致的未落盘文件，不值得反复备份。
            if (new FileInfo(path).Length == 0) return;

            // Second-resolution stamp: two backups within the same second share a name, and the
            // later copy overwrites the earlier one.
            var stamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            var backupPath = $"{path}.corrupt.{stamp}.bak";
            File.Copy(path, backupPath, overwrite: true);
        }
        catch { /* 备份失败仍需让应用继续运行，调用方的 catch 会降级为空配置 */ }
    }
}
