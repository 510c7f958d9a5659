/*
 * Sends JSON text to a server over HTTP POST and turns the replies into Order, OrderItem and
 * Product objects, strings or a status number. Each public method appends a fixed route to the
 * given base path and passes the caller's param body to PostServers. PostServers catches every
 * failure and returns an empty string, so the query methods then throw from JObject.Parse, while
 * PostUpdate turns it into a WebException. Between calls the only state kept is the process-wide
 * ServicePointManager settings that PostServers writes each time. The three order readers share
 * one field mapping but differ in error handling, duplicate handling and what they return.
 */
using static LorleMex.Logger;
using Newtonsoft.Json.Linq;
using Print.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
namespace Print.Manager.Data
{
    public class Repository
    {
        /// <summary>
        /// Sends param as a UTF-8 JSON POST body to strURL and returns the whole reply body as
        /// text. It returns an empty string on any exception, including the WebException that
        /// GetResponse throws for an error status code or a timeout.
        /// </summary>
        public string PostServers(string strURL, string param)
        {
            try
            {
                // These ServicePointManager settings are process-wide, so each call also sets the
                // connection limit and TLS 1.2 as the only protocol for every other HttpWebRequest
                // created later in the process.
                ServicePointManager.DefaultConnectionLimit = 1000;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                byte[] requestBytes = System.Text.Encoding.UTF8.GetBytes(param);
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(strURL);
                httpWebRequest.Method = "POST";
                // 10000 ms bounds the wait for both the request stream and the response; exceeding
                // it throws, and the method returns an empty string.
                httpWebRequest.Timeout = 10000;
                httpWebRequest.KeepAlive = false;
                httpWebRequest.ProtocolVersion = HttpVersion.Version11;
                httpWebRequest.ContentType = "application/json;charset=UTF-8";
                // ContentLength must be the byte count of the UTF-8 encoding, not the character
                // count: "abé" is 3 characters but 4 bytes.
                httpWebRequest.ContentLength = requestBytes.Length;
                using (var stream = httpWebRequest.GetRequestStream())
                {
                    stream.Write(requestBytes, 0, requestBytes.Length);
                    stream.Close();
                }
                string line = string.Empty;
                string responseData = string.Empty;
                using (var response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8))
                        {
                            // Reading line by line re-joins the body with "\r\n" after every line,
                            // so a non-empty reply always ends in "\r\n" whatever line endings the
                            // server used; JSON parsing ignores that whitespace. An empty body
                            // also comes back as an empty string.
                            while ((line = reader.ReadLine()) != null)
                            {
                                responseData += line + "\r\n";
                            }
                            return responseData;
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // Catching Exception covers a malformed URL from WebRequest.Create as well as
                // network and HTTP errors.
                Log.Error("", e);
                return "";
            }
          
        }
        /// <summary>
        /// Fetches orders from queryOrders and returns them keyed by order code. A malformed order
        /// is logged and skipped, but a failed post or a reply without result.orders throws out of
        /// this method.
        /// </summary>
        public Dictionary<string, Order> GetAllOrders(string ApiPath,string param)
        {
            string apipath = ApiPath + "/api/printerSystem/queryOrders";

            string responseBodyContent=PostServers(apipath, param);

            Dictionary<string, Order> orders = new Dictionary<string, Order>();

            var jsonobject = JObject.Parse(responseBodyContent);
            // Re-parsing the ToString text makes jarray a separate copy of result.orders; index i
            // still names the same order in jarray and in jsonobject.
            JArray jarray = JArray.Parse(jsonobject["result"]["orders"].ToString());
            for (int i = 0; i < jarray.Count; i++)
            {
                // orderCode is read before the try so the log message can name the order. An order
                // with no orderCode field throws NullReferenceException here, outside the try, and
                // ends the whole call.
                var orderCode = jarray[i]["orderCode"].ToString();
                Order order = new Order();
                try
                {             
                    // A missing field (null ToString) or an unparsable value, such as "yes" for a
                    // bool or "3.5" for an int, throws inside this initializer and sends the order
                    // to the catch below. Convert.ToBoolean accepts "True" or "False" in any case.
                    // Dates are parsed with the current culture, then passed through ToLocalTime,
                    // which treats a time without zone information as UTC. HtmlDecode turns
                    // entities in remark back into characters, so "a &amp; b" becomes "a & b".
                    order = new Order
                    {
                        AutoMode = false,
                        Collected = Convert.ToBoolean(jarray[i]["collected"].ToString()),
                        OrderID = jarray[i]["orderCode"].ToString(),
                        dealPlatform = jarray[i]["dealPlatform"].ToString(),
                        Reference = HttpUtility.HtmlDecode(jarray[i]["remark"].ToString()),
                        OrderDateTime = Convert.ToDateTime(jarray[i]["modifiedOn"].ToString()).ToLocalTime(),
                        CreatedDateTime = Convert.ToDateTime(jarray[i]["createdOn"].ToString()).ToLocalTime(),
                        IsPick = Convert.ToBoolean(jarray[i]["isPick"].ToString()),
                        FlowNo = Convert.ToInt32(jarray[i]["flowNo"].ToString()),
                        OrderPrintStatus = Convert.ToInt32(jarray[i]["orderPrintStatus"].ToString()),
                        OrderItems = new List<OrderItem>()
                    };
                    // Items are read by index from the original jsonobject rather than from
                    // jarray. Every item copies the parent orderCode, and Amount and
                    // AssignedQuantity start at 0 instead of being read from the reply.
                    JArray orderItemsarray=JArray.Parse(jsonobject["result"]["orders"][i]["orderItems"].ToString());
                    for (int j= 0; j< orderItemsarray.Count; j++)
                    {
                        order.OrderItems.Add(new OrderItem
                        {                         
                            ID = orderItemsarray[j]["itemCode"].ToString(),
                            OrderID = jarray[i]["orderCode"].ToString(),
                            NormalFileName = orderItemsarray[j]["normalFileName"].ToString(),
                            NormalFilePath = orderItemsarray[j]["normalFilePath"].ToString(),
                            NormalHttpFilePath = orderItemsarray[j]["normalHttpFilePath"].ToString(),
                            SilverFileName = orderItemsarray[j]["silverFileName"].ToString(),
                            SilverFilePath= orderItemsarray[j]["silverFilePath"].ToString(),
                            TotalQuantity = Convert.ToInt32(orderItemsarray[j]["totalQuantity"].ToString()),
                            CompletedQuantity = Convert.ToInt32(orderItemsarray[j]["completedQuantity"].ToString()),
                            Amount = 0,  
                            SourceIPAddress=orderItemsarray[j]["sourceIPAddress"].ToString(),
                            ProductName= orderItemsarray[j]["productName"].ToString(),
                            IsPrintInTicket= Convert.ToBoolean(orderItemsarray[j]["isPrintInTicket"].ToString()),
                            AssignedQuantity = 0,

                        });
                    }

                    // An order is Done once CompletedQuantity() reaches TotalQuantity(): 3 of 3 or
                    // 4 of 3 gives Done, and 2 of 3 gives New.
                    order.State = order.CompletedQuantity() >= order.TotalQuantity() ? OrderState.Done : OrderState.New;
                }
                catch (Exception e)  //try{}出错到这里
                {
                    Log.Error("Order information error!  Error orderCode:" + orderCode, e);
                    // continue skips the dictionary insert, so a faulty order is absent from the
                    // result.
                    continue;
                }
                // Dictionary.Add throws ArgumentException on a repeated key, so this check lets a
                // reply with repeated order codes still return a result.
                if (!orders.ContainsKey(order.OrderID))
                {
                    orders.Add(order.OrderID, order);
                }
            }
            return orders;
        }
        /// <summary>
        /// Returns the products from queryProducts that carry a printSize property and drops the
        /// others without logging. The product name fills both Name and SKU.
        /// </summary>
        public List<Product> GetProduct(string ApiPath, string param)
        {
            string apipath = ApiPath + "/api/printerSystem/queryProducts";
            string responseBodyContent = PostServers(apipath, param);
            JObject jsonobject = JObject.Parse(responseBodyContent);
            var productsArray = JArray.Parse(jsonobject["result"]["products"].ToString());


            List<Product> newlist= new List<Product>();
            for (int i = 0; i < productsArray.Count; i++)
            {
                // Only the presence of printSize is tested: a printSize of null still passes and
                // yields an empty PrintSize string, and an element that is not a JSON object makes
                // JObject.Parse throw.
                if (JObject.Parse(productsArray[i].ToString()).Property("printSize") != null)
                {
                    newlist.Add(new Product
                    {
                        Active = Convert.ToBoolean(productsArray[i]["active"].ToString()),
                        Name = productsArray[i]["name"].ToString(),
                        SKU = productsArray[i]["name"].ToString(),
                        PrintSize = productsArray[i]["printSize"].ToString(),

                    });
                }
              
            }
            return newlist;
        }
        /// <summary>
        /// Same parsing as GetAllOrders: if two orders share a code, the first one wins.
        /// </summary>
        public Dictionary<string,Order> GetOrdersIn(string ApiPath, string param)
        {
            string apipath = ApiPath + "/api/printerSystem/queryOrders";

            string responseBodyContent = PostServers(apipath, param);

            Dictionary<string,Order> orders = new Dictionary<string,Order>();

            var jsonobject= JObject.Parse(responseBodyContent);

            var ordersArray= JArray.Parse(jsonobject["result"]["orders"].ToString());
              for (int i = 0; i < ordersArray.Count; i++)
              {
                // As in GetAllOrders, only failures inside the try are skipped per order; a
                // missing orderCode here or a failed post throws to the caller.
                var orderCode = ordersArray[i]["orderCode"].ToString();
                Order order = new Order();
                try
                {
                    order = new Order
                    {
                        AutoMode = false,
                        Collected =Convert.ToBoolean(ordersArray[i]["collected"].ToString()),
                        OrderID = ordersArray[i]["orderCode"].ToString(),
                        dealPlatform= ordersArray[i]["dealPlatform"].ToString(),
                        Reference = HttpUtility.HtmlDecode(ordersArray[i]["remark"].ToString()),
                        OrderDateTime =Convert.ToDateTime(ordersArray[i]["modifiedOn"].ToString()).ToLocalTime(),
                        CreatedDateTime =Convert.ToDateTime(ordersArray[i]["createdOn"].ToString()).ToLocalTime(),
                        IsPick= Convert.ToBoolean(ordersArray[i]["isPick"].ToString()),
                        FlowNo =Convert.ToInt32(ordersArray[i]["flowNo"].ToString()),
                        OrderPrintStatus = Convert.ToInt32(ordersArray[i]["orderPrintStatus"].ToString()),
                        OrderItems = new List<OrderItem>()
                    };


                    var OrderItemsArray = JArray.Parse(jsonobject["result"]["orders"][i]["orderItems"].ToString());
                    for (int j = 0; j < OrderItemsArray.Count; j++)
                    {
                        order.OrderItems.Add(new OrderItem
                        {
                            ID = OrderItemsArray[j]["itemCode"].ToString(),
                            OrderID = ordersArray[i]["orderCode"].ToString(),
                            NormalFileName= OrderItemsArray[j]["normalFileName"].ToString(),
                            NormalFilePath = OrderItemsArray[j]["normalFilePath"].ToString(),
                            NormalHttpFilePath = OrderItemsArray[j]["normalHttpFilePath"].ToString(),
                            SilverFileName = OrderItemsArray[j]["silverFileName"].ToString(),
                            SilverFilePath= OrderItemsArray[j]["silverFilePath"].ToString(),
                            TotalQuantity = Convert.ToInt32(OrderItemsArray[j]["totalQuantity"].ToString()),
                            CompletedQuantity = Convert.ToInt32(OrderItemsArray[j]["completedQuantity"].ToString()),
                            Amount = 0,
                            SourceIPAddress = OrderItemsArray[j]["sourceIPAddress"].ToString(),
                            ProductName= OrderItemsArray[j]["productName"].ToString(),
                            IsPrintInTicket= Convert.ToBoolean(OrderItemsArray[j]["isPrintInTicket"].ToString()),
                            AssignedQuantity = 0,
                        });
                    }
                    order.State = order.CompletedQuantity() >= order.TotalQuantity() ? OrderState.Done : OrderState.New;
                }
                catch (Exception e)  //try{}出错到这里
                {
                    Log.Error("Order information error!  Error orderCode:" + orderCode, e);
                    continue;
                }
                if (!orders.ContainsKey(order.OrderID))
                {
                    orders.Add(order.OrderID, order);
                }
            }
            return orders;
        }
        /// <summary>
        /// Returns the text of result.printSize from queryPrinterSize; a failed post or a reply
        /// without that field throws.
        /// </summary>
        public string queryPrinterSize(string ApiPath, string param)
        {
            List<string> sizes = new List<string>();

            string apipath = ApiPath + "/api/printerSystem/queryPrinterSize";
            string responseBodyContent = PostServers(apipath, param);
            JObject jsonobject = JObject.Parse(responseBodyContent);
            sizes.Add(jsonobject["result"]["printSize"].ToString());
            if(sizes.Count>0)
            {
                return sizes[0];
            }
            else
            {
                return "";
            }
           
        }
        /// <summary>
        /// Returns each entry of result.productNameArray as text, in reply order; a JSON string
        /// entry gives its value without quotes, so "Mug" becomes Mug.
        /// </summary>
        public IList<string> queryProductNameByPrintSize(string ApiPath, string param)
        {
            string apipath = ApiPath + "/api/printerSystem/queryProductNameByPrintSize";
            string responseBodyContent = PostServers(apipath, param);
            JObject jsonobject = JObject.Parse(responseBodyContent);
            JArray jarray = JArray.Parse(jsonobject["result"]["productNameArray"].ToString());
            List<string> productNames = new List<string>();
            for(int i=0;i< jarray.Count; i++)
            {
                productNames.Add(jsonobject["result"]["productNameArray"][i].ToString());
            }
            return productNames;

        }
        /// <summary>
        /// Maps every order in the reply like GetAllOrders, then returns only the first one. Unlike
        /// GetAllOrders it has no try, no duplicate check and no State assignment, so any malformed
        /// order throws instead of being skipped. An empty orders array makes orders[0] throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public Order GetOrderbyOrderCode(string ApiPath, string param)
        {
            string apipath = ApiPath + "/api/printerSystem/queryOrders";
            string responseBodyContent = PostServers(apipath, param);
            List<Order> orders = new List<Order>();
            JObject jsonobject = JObject.Parse(responseBodyContent);
            JArray jarray = JArray.Parse(jsonobject["result"]["orders"].ToString());
            for (int i = 0; i < jarray.Count; i++)      
            {     
                    Order order = new Order
                    {
                        AutoMode = false,
                        Collected = Convert.ToBoolean(jarray[i]["collected"].ToString()),
                        OrderID = jarray[i]["orderCode"].ToString(),
                        dealPlatform = jarray[i]["dealPlatform"].ToString(),
                        Reference = HttpUtility.HtmlDecode(jarray[i]["remark"].ToString()),
                        OrderDateTime = Convert.ToDateTime(jarray[i]["modifiedOn"].ToString()).ToLocalTime(),
                        CreatedDateTime = Convert.ToDateTime(jarray[i]["createdOn"].ToString()).ToLocalTime(),
                        IsPick = Convert.ToBoolean(jarray[i]["isPick"].ToString()),
                        FlowNo = Convert.ToInt32(jarray[i]["flowNo"].ToString()),
                        OrderPrintStatus = Convert.ToInt32(jarray[i]["orderPrintStatus"].ToString()),
                        OrderItems = new List<OrderItem>()
                    };
                    JArray orderItemsarray = JArray.Parse(jsonobject["result"]["orders"][i]["orderItems"].ToString());
                    for (int j = 0; j < orderItemsarray.Count; j++)
                    {
                        order.OrderItems.Add(new OrderItem
                        {                          
                            ID = orderItemsarray[j]["itemCode"].ToString(),
                            OrderID = jarray[i]["orderCode"].ToString(),
                            NormalFileName = orderItemsarray[j]["normalFileName"].ToString(),
                            NormalFilePath = orderItemsarray[j]["normalFilePath"].ToString(),
                            NormalHttpFilePath = orderItemsarray[j]["normalHttpFilePath"].ToString(),
                            SilverFileName = orderItemsarray[j]["silverFileName"].ToString(),
                            SilverFilePath = orderItemsarray[j]["silverFilePath"].ToString(),
                            TotalQuantity = Convert.ToInt32(orderItemsarray[j]["totalQuantity"].ToString()),
                            CompletedQuantity = Convert.ToInt32(orderItemsarray[j]["completedQuantity"].ToString()),
                            Amount = 0,
                            SourceIPAddress = orderItemsarray[j]["sourceIPAddress"].ToString(),
                            ProductName = orderItemsarray[j]["productName"].ToString(),
                            IsPrintInTicket = Convert.ToBoolean(orderItemsarray[j]["isPrintInTicket"].ToString()),
                            AssignedQuantity=0,
                        });
                    }
                orders.Add(order);
            }
            return orders[0];
        }

        /// <summary>
        /// Reads result.printStatus from queryOrderPrintStatus; int.Parse accepts only integer
        /// text, so "2" gives 2 but "2.0" throws FormatException.
        /// </summary>
        public int GetOrderStatus(string ApiPath, string param)
        {
            string apipath = ApiPath + "/api/printerSystem/queryOrderPrintStatus";
            
            string responseBodyContent = PostServers(apipath, param);

           var jsonobject= JObject.Parse(responseBodyContent);

            var status =int.Parse(jsonobject["result"]["printStatus"].ToString());

            return status;
        }

        /// <summary>
        /// All of these update methods post to the same route through PostUpdate. The operation is
        /// chosen entirely by the param body.
        /// </summary>
        public void IncrementCompletedQuantity(string ApiPath, string param)
        {
            PostUpdate(ApiPath, param);
        }
        public void SetCompletedQuantity(string ApiPath, string param)
        {
            PostUpdate(ApiPath, param);
        }

        public void SetOrderCollected(string ApiPath, string param)
        {
            PostUpdate(ApiPath, param);
        }

        public void SetOrderIsPick(string ApiPath, string param)
        {
            PostUpdate(ApiPath, param);
        }

        public void SetOrderPrintStatus(string ApiPath, string param)
        {
            PostUpdate(ApiPath, param);
        }

        public void DeleteOrder(string ApiPath, string param)
        {
            PostUpdate(ApiPath, param);
        }

        public void InsetOrder(string ApiPath, string param)
        {
            PostUpdate(ApiPath, param);
        }

        /// <summary>
        /// The reply is ignored, but a failure, which PostServers logs and answers with an empty
        /// string, throws WebException so that the caller knows the update was lost.
        /// </summary>
        private void PostUpdate(string ApiPath, string param)
        {
            // Any non-empty reply counts as success; its content is not inspected.
            string apipath = ApiPath + "/api/printerSystem/implementUpdate";

            var responseBodyContent = PostServers(apipath, param);
            if (responseBodyContent == "") throw new WebException("The service did not make the update " + param);
        }
      
    }
}
