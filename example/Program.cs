/*
 * Runs one command-line job against the map provider. Two optional flags are parsed first. The
 * `wkid` and `encrypt` commands are answered on the spot. Every other command creates a provider,
 * initialises it from the config path and passes the remaining arguments to `Run`. `Run` maps each
 * command to a single provider call, and `Written` reports whether an output file appeared. Init
 * failures, `Run` failures and caught exceptions all become an error `MapResult` whose message
 * goes to stderr with exit code 1, while a usage error exits with 2.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Welririx.Core.Security;
using Welririx.GIS;

namespace Example
{
    /// <summary>
    /// Does the host application's part: creates the provider, sets its tile settings, initialises it from a
    /// configuration file and runs one job. See README for the commands.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var options = args.ToList();
            // `TakeOption` removes each flag together with its value, so flags may appear
            // anywhere. For example, ["--ext","JPG","tile",…] leaves "tile" at `options[0]`.
            var extension = TakeOption(options, "--ext", "PNG");
            // A non-numeric size makes `int.Parse` throw here, outside the try block below.
            var emptyTileSize = int.Parse(TakeOption(options, "--empty-tile-size", "0"));
            // The command and at least one argument are required. `options[1]` is the config path,
            // or the single argument of `wkid` or `encrypt`.
            if (options.Count < 2)
            {
                Console.Error.WriteLine("usage: Example.exe [--ext PNG|JPG|GIF] [--empty-tile-size N] <command> ...\n" +
                                        "  image <config> <datasets> <minx,miny,maxx,maxy> <width> <height> <file>\n" +
                                        "  tile <config> <dataset> <minx,miny,maxx,maxy> <size> <file> [mkdir]\n" +
                                        "  legend <config> <datasets> <file>\n" +
                                        "  query <config> <query.xml>\n" +
                                        "  confighelp <config>\n" +
                                        "  wkid <unit name>\n" +
                                        "  encrypt <password>");
                return 2;
            }

            // These two commands finish before any provider is created, so they need no config
            // file.
            switch (options[0])
            {
                case "wkid":
                    Console.WriteLine(MapProvider_ArcGISServer_Services.GetWkidByUnitName(options[1]));
                    return 0;
                case "encrypt":
                    Console.WriteLine(Encryption.Encrypt(options[1]));
                    return 0;
            }

            // The using block disposes the provider on every return path below.
            using (var provider = new MapProvider_ArcGISServer_Services {TileExtension = extension, EmptyTileSize = emptyTileSize})
            {
                provider.Expired += (sender, e) => Console.WriteLine("Expired");
                // `Run` is reached only when `Init` succeeds; otherwise `Init`'s own error result
                // is reported.
                var result = provider.Init(options[1]);
                try
                {
                    if (!result.IsError)
                    {
                        // `Skip(2)` drops the command and config path, so `args[0]` is the first
                        // command-specific argument.
                        result = Run(provider, options[0], options.Skip(2).ToArray());
                    }
                }
                catch (Exception e)
                {
                    // Parse errors and index errors from too few arguments land here as an error
                    // result.
                    result = MapUtils.GetErrorResult(options[0], e);
                }
                if (result.IsError)
                {
                    Console.Error.WriteLine(result.Message);
                    return 1;
                }
                return 0;
            }
        }

        private static MapResult Run(MapProvider_ArcGISServer_Services provider, string command, string[] args)
        {
            MapResult result;
            switch (command)
            {
                case "image":
                    result = provider.GenerateImage(args[0].Split(','), ParseExtent(args[1]), int.Parse(args[2]), int.Parse(args[3]), args[4]);
                    return Written(result, args[4]);
                case "tile":
                    // Tile arguments arrive as dataset, extent, size, file, but the call takes the
                    // file before the size. The mkdir flag is set only when a fifth argument
                    // equals "mkdir".
                    result = provider.GenerateTile(args[0], ParseExtent(args[1]), args[3], args.Length > 4 && args[4] == "mkdir", int.Parse(args[2]));
                    return Written(result, args[3]);
                case "legend":
                    result = provider.GenerateLegend(args[0].Split(','), args[1]);
                    return Written(result, args[1]);
                case "query":
                    var query = File.ReadAllText(args[0]);
                    // The provider replaces `query` with its response XML, which is then re-parsed
                    // and pretty-printed to stdout.
                    result = provider.GetFeatures(ref query);
                    if (!result.IsError)
                    {
                        var doc = new XmlDocument();
                        doc.LoadXml(query);
                        doc.Save(Console.Out);
                        Console.WriteLine();
                    }
                    return result;
                case "confighelp":
                    var help = provider.GetConfigHelp();
                    foreach (var ds in help.Datasets)
                    {
                        Console.WriteLine("{0}: FeatureID={1} Geometry={2} FeatureType={3}\n  Fields={4}\n  MapService={5}\n  GeometryService={6}",
                                          ds.Name, ds.FeatureID, ds.Geometry, ds.FeatureType, string.Join(",", ds.AllFields), ds.MapServiceURL, ds.GeometryServiceURL);
                    }
                    Console.WriteLine("FullExtent: {0},{1},{2},{3}", help.FullExtent.Min.X, help.FullExtent.Min.Y, help.FullExtent.Max.X, help.FullExtent.Max.Y);
                    // An empty `MapResult` counts as success.
                    return new MapResult();
                default:
                    return new MapResult(MapErrorCodes.GeneralException, MapResultSeverity.Error, "Unknown command " + command);
            }
        }

        private static MapResult Written(MapResult result, string file)
        {
            if (!result.IsError)
            {
                // A successful call that left no file on disk is reported as an empty tile, not as
                // an error.
                Console.WriteLine(File.Exists(file) ? "Wrote " + file : "No file written (empty tile): " + file);
            }
            return result;
        }

        private static MapExtent ParseExtent(string text)
        {
            // Invariant culture keeps "." as the decimal separator in any locale. "0,0,100,50"
            // gives Min (0,0) and Max (100,50), and fewer than four values throw at `v[3]`.
            var v = text.Split(',').Select(s => double.Parse(s, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            return new MapExtent {Min = {X = v[0], Y = v[1]}, Max = {X = v[2], Y = v[3]}};
        }

        private static string TakeOption(System.Collections.Generic.List<string> options, string name, string defaultValue)
        {
            var i = options.IndexOf(name);
            // A flag that is the last item has no value, so it stays in the list and the default
            // is used.
            if (i < 0 || i + 1 >= options.Count)
            {
                return defaultValue;
            }
            var value = options[i + 1];
            // Only the first occurrence of the flag is removed.
            options.RemoveRange(i, 2);
            return value;
        }
    }
}
