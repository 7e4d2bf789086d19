using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.Navigation;
using Google.Android.Material.Tabs;
using Wearable.Android;

namespace Security.Example
{
    /// <summary>
    /// The device: starts the app on the Android host stand-in as a phone would (the application,
    /// then its launcher activity), prints what is on the screen after each step and hands the
    /// app the user's input, read as commands from standard input. It does none of the app's work.
    /// </summary>
    public static class Program
    {
        private const string Help =
            "commands: tap ID | type ID TEXT | check ID | select ID INDEX|ITEM | back | dialog BUTTON | web FIELD=VALUE ... | bluetooth on|off | " +
            "push KEY=VALUE ... | token TOKEN | broadcast ACTION [EXTRA=VALUE ...] | alarm [ACTION] | notification ID | wait [SECONDS] | quit";

        public static int Main()
        {
            // The phone's storage: the app's data folder (Environment.SpecialFolder.ApplicationData).
            var data = Environment.GetEnvironmentVariable("DEVICE_DATA")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".security-device");
            Directory.CreateDirectory(data);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.GetFullPath(data));
            // The panel server stand-in on this machine, unless a setting names another loopback URL.
            const string server = "http://127.0.0.1:5080";
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("WEARABLE_ENVLOOKUP_URL")))
                Environment.SetEnvironmentVariable("WEARABLE_ENVLOOKUP_URL", server + "/envlookup");
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("WEARABLE_ECHO_URL")))
                Environment.SetEnvironmentVariable("WEARABLE_ECHO_URL", server + "/event/");
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("WEARABLE_DCR_URL")))
                Environment.SetEnvironmentVariable("WEARABLE_DCR_URL", server + "/dcr");
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("WEARABLE_AUTH_PROVIDER_URL")))
                Environment.SetEnvironmentVariable("WEARABLE_AUTH_PROVIDER_URL", server + "/");

            // The device's log shows a crash before the app handles it (the app then ends its process).
            Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (s, e) => Console.Error.WriteLine("E/AndroidRuntime: " + e.Exception);
            AppDomain.CurrentDomain.UnhandledException += (s, e) => Console.Error.WriteLine("E/AndroidRuntime: " + e.ExceptionObject);

            var app = ActivityThread.Start<WearableApp>();
            Looper.MainLooper.Invoke(() =>
                app.StartActivity(app.PackageManager.GetLaunchIntentForPackage(app.PackageName)!.AddFlags(ActivityFlags.NewTask)));
            Settle(2);
            Print();
            Console.WriteLine(Help);

            string? line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                if (words[0] == "quit")
                    break;
                try
                {
                    if (words[0] == "wait")
                    {
                        Settle(words.Length > 1 && double.TryParse(words[1], out var seconds) ? seconds : 2);
                    }
                    else
                    {
                        string? error = null;
                        Looper.MainLooper.Invoke(() => error = Perform(words, line.Trim()));
                        if (error != null)
                            Console.WriteLine("! " + error);
                        Settle(0.5);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("! " + e.GetBaseException().Message);
                }
                Print();
            }
            Environment.Exit(0);
            return 0;
        }

        /// <summary>
        /// Gives the app time to answer (its UI loop and its network calls): at least the given
        /// time, then until the screen and its dialogs stay the same for half a second.
        /// </summary>
        private static void Settle(double seconds)
        {
            Thread.Sleep(TimeSpan.FromSeconds(seconds));
            object? Screen() => (ActivityThread.TopActivity, Dialogs().Count());
            for (int i = 0; i < 20; i++)
            {
                var before = Screen();
                Thread.Sleep(500);
                if (Equals(before, Screen()))
                    break;
            }
        }

        /// <summary>Runs one command on the UI thread; the error to show, or null.</summary>
        private static string? Perform(string[] words, string line)
        {
            string? Arg(int i) => words.Length > i ? words[i] : null;
            switch (words[0])
            {
                case "tap":
                    // A tap goes to the view, or to the first clickable view around it (a card's text taps the card).
                    var tapped = Find(Arg(1));
                    while (tapped != null && !tapped.Clickable && tapped.Parent is View parent)
                        tapped = parent;
                    return tapped != null ? Do(() => tapped.PerformClick()) : "no view " + Arg(1);
                case "type":
                    if (Find(Arg(1)) is not EditText edit)
                        return "no text field " + Arg(1);
                    edit.Text = Arg(2) ?? string.Empty;
                    return null;
                case "check":
                    return Find(Arg(1)) is CompoundButton box ? Do(() => box.PerformClick()) : "no check box " + Arg(1);
                case "select":
                    return Select(Find(Arg(1)), Arg(2));
                case "bluetooth":
                    // The user switches Bluetooth in the phone's quick settings.
                    var adapter = ((BluetoothManager)ActivityThread.CurrentApplication.GetSystemService(Context.BluetoothService)!).Adapter;
                    return Do(() => (Arg(1) == "off" ? (Func<bool>)adapter.Disable : adapter.Enable)());
                case "push":
                    // A message reaches the phone: its keys and values, "gcm.notification.body=..." for a shown one.
                    var message = new Bundle();
                    foreach (var pair in Pairs(line))
                        message.PutString(pair.Key, pair.Value);
                    return Do(() => Firebase.Messaging.FirebaseMessagingService.Deliver(new Firebase.Messaging.RemoteMessage(message)));
                case "token":
                    return Arg(1) is string token ? Do(() => Firebase.Messaging.FirebaseMessagingService.DeliverNewToken(token)) : Help;
                case "broadcast":
                    // The system's broadcast (a time-zone change, ...) with its extras as text.
                    var broadcast = new Intent(Arg(1));
                    foreach (var pair in Pairs(line))
                        broadcast.PutExtra(pair.Key, pair.Value);
                    return Do(() => ActivityThread.CurrentApplication.SendBroadcast(broadcast));
                case "alarm":
                    return ((AlarmManager)ActivityThread.CurrentApplication.GetSystemService(Context.AlarmService)!).Fire(Arg(1)) ? null : "no alarm pending";
                case "notification":
                    return int.TryParse(Arg(1), out var id) && Notifications().Tap(id) ? null : "no notification " + Arg(1);
                case "back":
                    if (Dialogs().LastOrDefault() is Dialog dialog)
                        return Do(dialog.Cancel);
                    return ActivityThread.TopActivity is Activity activity ? Do(activity.OnBackPressed) : "no screen";
                case "dialog":
                    return PressDialogButton(line.Substring("dialog".Length).Trim());
                case "web":
                    if (WebView.Live.LastOrDefault() is not WebView web)
                        return "no web page";
                    web.SubmitForm(Pairs(line));
                    return null;
                default:
                    return Help;
            }
        }

        /// <summary>The KEY=VALUE pairs of the line; a value runs up to the next KEY= (it may hold spaces).</summary>
        private static Dictionary<string, string> Pairs(string line) =>
            System.Text.RegularExpressions.Regex.Matches(line, @"(\S+?)=(.*?)(?=\s+\S+?=|\s*$)").ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);

        private static NotificationManager Notifications() =>
            (NotificationManager)ActivityThread.CurrentApplication.GetSystemService(Context.NotificationService)!;

        private static string? Do(Action action)
        {
            action();
            return null;
        }

        /// <summary>Picks the item at INDEX (or the item named ITEM) of a list, pager, tab bar or bottom bar, or a calendar's day.</summary>
        private static string? Select(View? view, string? item)
        {
            int.TryParse(item, out var index);
            switch (view)
            {
                case AdapterView list when index < list.ChildCount:
                    list.PerformItemClick(list.GetChildAt(index), index, index);
                    return null;
                case RecyclerView recycler when index < recycler.ChildCount:
                    recycler.GetChildAt(index).PerformClick();
                    return null;
                case ViewPager2 pager:
                    pager.SetCurrentItem(index, false);
                    return null;
                case TabLayout tabs when tabs.GetTabAt(index) is TabLayout.Tab tab:
                    tab.Select();
                    return null;
                case CalendarView calendar when DateTime.TryParse(item, out var day):
                    return calendar.TapDay(day.Year, day.Month - 1, day.Day) ? null : "the calendar does not offer " + item;
                case NavigationBarView bar when item != null:
                    bar.SelectedItemId = IdOf(item);
                    return null;
                case null:
                    return "no such view";
                default:
                    return "nothing to select at " + item;
            }
        }

        /// <summary>The button of the dialog on top, by its text or by positive, negative or neutral.</summary>
        private static string? PressDialogButton(string name)
        {
            if (Dialogs().LastOrDefault() is not Dialog dialog)
                return "no dialog";
            // A picker dialog is set first: "dialog 2026-12-24" or "dialog 19:30", then "dialog positive".
            if (dialog is DatePickerDialog datePicker && DateTime.TryParse(name, out var date))
                return Do(() => datePicker.DatePicker.UpdateDate(date.Year, date.Month - 1, date.Day));
            if (dialog is TimePickerDialog timePicker && TimeSpan.TryParse(name, out var time))
                return Do(() => timePicker.UpdateTime(time.Hours, time.Minutes));
            int which = name.ToLowerInvariant() switch
            {
                "positive" => (int)DialogButtonType.Positive,
                "negative" => (int)DialogButtonType.Negative,
                "neutral" => (int)DialogButtonType.Neutral,
                _ => 0,
            };
            var button = Views(dialog.Window.DecorView).OfType<TextView>()
                .FirstOrDefault(b => (which != 0 && b.Id == which) || string.Equals(b.Text, name, StringComparison.OrdinalIgnoreCase));
            if (button == null)
                return "no button " + name;
            button.PerformClick();
            return null;
        }

        /// <summary>
        /// The visible view with that id name, in the dialog on top or else on the screen;
        /// "NAME#N" is the one of a list's item N (from 0), where every item has a view of that name.
        /// </summary>
        private static View? Find(string? name)
        {
            if (name == null)
                return null;
            var parts = name.Split('#');
            int id = IdOf(parts[0]);
            var root = Dialogs().LastOrDefault()?.Window.DecorView ?? ActivityThread.TopActivity?.Window.DecorView;
            return root == null ? null : Views(root).Where(v => v.Id == id).ElementAtOrDefault(parts.Length > 1 ? int.Parse(parts[1]) : 0);
        }

        /// <summary>The dialogs shown over the screen on top (those of activities below are hidden with them).</summary>
        private static IEnumerable<Dialog> Dialogs() =>
            ActivityThread.ShowingDialogs.Where(d => d.Context == ActivityThread.TopActivity);

        private static int IdOf(string name) =>
            (int?)typeof(Resource.Id).GetField(name)?.GetRawConstantValue() ?? -1;

        private static string? NameOf(int id)
        {
            if (id == 0 || id == -1)
                return null;
            return typeof(Resource.Id).GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue()! == id)?.Name;
        }

        /// <summary>The view and its visible descendants, in order.</summary>
        private static IEnumerable<View> Views(View view)
        {
            if (view.Visibility != ViewStates.Visible)
                yield break;
            yield return view;
            if (view is ViewGroup group)
            {
                for (int i = 0; i < group.ChildCount; i++)
                    foreach (var child in Views(group.GetChildAt(i)))
                        yield return child;
            }
        }

        private static string? lastToast;

        /// <summary>Prints the screen: the activity, its views, the dialogs over it, a web page and a toast.</summary>
        private static void Print()
        {
            var text = new StringBuilder();
            Looper.MainLooper.Invoke(() =>
            {
                var activity = ActivityThread.TopActivity;
                text.AppendLine("=== " + (activity?.GetType().Name ?? "(no screen)"));
                if (activity?.Window.DecorView is View root)
                    Describe(root, text);
                foreach (var dialog in Dialogs())
                {
                    text.AppendLine("--- dialog" + (dialog is AlertDialog alert ? $": {alert.Title} {alert.Message}".TrimEnd() : string.Empty));
                    Describe(dialog.Window.DecorView, text);
                }
                foreach (var web in WebView.Live)
                    text.AppendLine($"--- web page {web.Url}").AppendLine(web.PageText);
                foreach (var posted in Notifications().PostedNotifications)
                    text.AppendLine($"--- notification {posted.Key}: {posted.Value.Title}: {posted.Value.Text}");
                if (Toast.LastShown != null && Toast.LastShown != lastToast)
                    text.AppendLine("--- toast: " + (lastToast = Toast.LastShown));
            });
            Console.Write(text);
        }

        private static string? DrawableName(int id) =>
            typeof(Resource.Drawable).GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue()! == id)?.Name;

        private static void Describe(View root, StringBuilder text)
        {
            foreach (var view in Views(root))
            {
                var name = NameOf(view.Id);
                var state = view switch
                {
                    CompoundButton box => $"[{(box.Checked ? "x" : " ")}] {box.Text}",
                    EditText edit => $"<{edit.Text}>",
                    TextView label => label.Text,
                    NavigationBarView bar => "selected " + NameOf(bar.SelectedItemId),
                    TabLayout tabs => $"tab {tabs.SelectedTabPosition} of {tabs.TabCount}",
                    ViewPager2 pager => "page " + pager.CurrentItem,
                    ImageView image when image.ImageResource != 0 => DrawableName(image.ImageResource),
                    CalendarView calendar => DateTimeOffset.FromUnixTimeMilliseconds(calendar.Date).LocalDateTime.ToString("yyyy-MM-dd"),
                    _ when view.BackgroundResource != 0 => DrawableName(view.BackgroundResource),
                    _ => null,
                };
                if (name == null && string.IsNullOrWhiteSpace(state))
                    continue;
                text.AppendLine($"  {name ?? view.GetType().Name}: {state}{(view.Enabled ? string.Empty : " (disabled)")}".TrimEnd());
            }
        }
    }
}
