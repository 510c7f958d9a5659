// Stand-in for the shop's print-system web service, which can't be had here. It loads the orders
// and products of data.json beside it (an order without createdOn or modifiedOn gets the time the
// server started), keeps them in memory, answers Repository's routes from them and serves the
// photos folder beside it at /photos/<name>. Every update sets the order's modifiedOn to now.
// Usage: mono PrintSystemApi.exe <port>   (listens on http://127.0.0.1:<port>/)
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace PrintSystemApi
{
    public static class Program
    {
        private static JArray orders;
        private static JArray products;
        private static string folder;

        public static void Main(string[] args)
        {
            folder = AppDomain.CurrentDomain.BaseDirectory;
            JObject data = JObject.Parse(File.ReadAllText(Path.Combine(folder, "data.json")));
            orders = (JArray)data["orders"];
            products = (JArray)data["products"];
            string now = Now();
            foreach (JObject order in orders)
            {
                if (order["createdOn"] == null) order["createdOn"] = now;
                if (order["modifiedOn"] == null) order["modifiedOn"] = now;
            }
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            listener.Start();
            Console.WriteLine("PrintSystemApi listening on " + listener.Prefixes.First());
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    lock (orders)
                    {
                        Answer(context);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    try
                    {
                        Reply(context, 400, Encoding.UTF8.GetBytes(new JObject { ["error"] = ex.Message }.ToString()), "application/json");
                    }
                    catch (Exception failed)
                    {
                        // The reply had begun (the client went away while it was written): drop the request.
                        Console.WriteLine(failed);
                        context.Response.Abort();
                    }
                }
            }
        }

        private static string Now()
        {
            return DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
        }

        private static void Reply(HttpListenerContext context, int status, byte[] body, string contentType)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private static void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            if (context.Request.HttpMethod == "GET" && path.StartsWith("/photos/"))
            {
                string file = Path.Combine(folder, "photos", Path.GetFileName(Uri.UnescapeDataString(path.Substring(8))));
                if (File.Exists(file))
                    Reply(context, 200, File.ReadAllBytes(file), "image/jpeg");
                else
                    Reply(context, 404, new byte[0], "text/plain");
                return;
            }
            const string prefix = "/api/printerSystem/";
            if (context.Request.HttpMethod != "POST" || !path.StartsWith(prefix))
            {
                Reply(context, 404, new byte[0], "text/plain");
                return;
            }
            JObject request;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                request = JObject.Parse(reader.ReadToEnd());
            }
            JObject result = Route(path.Substring(prefix.Length), request);
            Reply(context, 200, Encoding.UTF8.GetBytes(new JObject { ["result"] = result }.ToString(Formatting.Indented)), "application/json;charset=UTF-8");
        }

        private static JObject Order(JToken request)
        {
            return orders.Cast<JObject>().FirstOrDefault(o => (string)o["orderCode"] == (string)request["orderCode"]);
        }

        private static JObject Item(JToken request)
        {
            return orders.SelectMany(o => o["orderItems"]).Cast<JObject>().FirstOrDefault(i => (string)i["itemCode"] == (string)request["itemCode"]);
        }

        private static JObject Product(string name)
        {
            return products.Cast<JObject>().FirstOrDefault(p => (string)p["name"] == name);
        }

        public static JObject Route(string route, JObject request)
        {
            switch (route)
            {
                case "queryOrders":
                    if ((string)request["mark"] == "GetOrder")
                        return new JObject { ["orders"] = new JArray(orders.Where(o => (string)o["orderCode"] == (string)request["orderCode"])) };
                    return new JObject { ["orders"] = new JArray(orders.Where(o => (string)o["dealPlatform"] == (string)request["dealPlatform"])) };
                case "queryProducts":
                    return new JObject { ["products"] = products };
                case "queryPrinterSize":
                    return new JObject { ["printSize"] = Product((string)request["productName"])["printSize"] };
                case "queryProductNameByPrintSize":
                    return new JObject { ["productNameArray"] = new JArray(products.Where(p => (string)p["printSize"] == (string)request["printSize"]).Select(p => p["name"])) };
                case "queryOrderPrintStatus":
                    return new JObject { ["printStatus"] = Order(request)["orderPrintStatus"] };
                case "implementUpdate":
                    return Update(request);
                default:
                    throw new ArgumentException("Unknown route " + route);
            }
        }

        /// <summary>
        /// Applies the update that "mark" names and answers how many orders it changed.
        /// </summary>
        private static JObject Update(JObject request)
        {
            JObject order = null;
            switch ((string)request["mark"])
            {
                case "SetOrderPrintStatus":
                    order = Order(request);
                    if (order != null) order["orderPrintStatus"] = (int)request["orderPrintStatus"];
                    break;
                case "SetCompletedQuantity":
                case "IncrementCompletedQuantity":
                    JObject item = Item(request);
                    if (item != null)
                    {
                        int quantity = (string)request["mark"] == "SetCompletedQuantity" ? (int)request["completedQuantity"] : (int)item["completedQuantity"] + (int)request["quantity"];
                        item["completedQuantity"] = quantity;
                        order = orders.Cast<JObject>().First(o => o["orderItems"].Contains(item));
                    }
                    break;
                case "SetOrderCollected":
                    order = Order(request);
                    if (order != null) order["collected"] = (bool)request["collected"];
                    break;
                case "SetOrderIsPick":
                    order = Order(request);
                    if (order != null) order["isPick"] = (bool)request["isPick"];
                    break;
                case "DeleteOrder":
                    order = Order(request);
                    if (order != null) orders.Remove(order);
                    break;
                case "InsetOrder":
                    order = (JObject)request["order"].DeepClone();
                    if (Order(order) != null) throw new ArgumentException("Order " + order["orderCode"] + " exists");
                    if (order["createdOn"] == null) order["createdOn"] = Now();
                    orders.Add(order);
                    break;
                default:
                    throw new ArgumentException("Unknown update " + request["mark"]);
            }
            if (order != null) order["modifiedOn"] = Now();
            return new JObject { ["updated"] = order == null ? 0 : 1 };
        }
    }
}
