/*
 * Converts model objects to JSON text and back with Newtonsoft.Json, using one serializer setup
 * that registers custom converters for types whose JSON shape differs from their plain member
 * layout. marshall writes through a serializer prepared by initializeSerializer, unmarshall reads
 * with the same setup, and clone chains the two. Each converter's ReadJson loads its token into a
 * JObject and builds the model by hand, often calling unmarshall again for nested parts. Most
 * WriteJson methods serialize through a fresh serializer that lacks the converter itself, then
 * rename or wrap properties so the output takes the shape ReadJson expects. The static convertJson
 * helpers build node, edge, property and item-view objects and are shared by several converters.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using ralnovik;
using fr_ixvitor_evremex_model;

namespace evremex_csharp_model
{
    /// <summary>
    /// Holds only static methods and nested converter classes. No state is kept between calls,
    /// because marshall and unmarshall build a new serializer each time.
    /// </summary>
    public class JSONMarshaller
    {
        /// <summary>
        /// Writes obj as JSON text with the shared settings. Members whose value is null are left
        /// out, enums appear as names, and any type with a registered converter is written by that
        /// converter, also when nested inside obj.
        /// </summary>
        public static string marshall<T>(T obj) where T : new()
        {
            var serializer = new JsonSerializer();
            JSONMarshaller.initializeSerializer(serializer);
            string output = null;
            // The text is taken inside the using block, so it is captured before the writer is
            // disposed.
            using (var writer = new StringWriter())
            {
                serializer.Serialize(writer, obj);
                output = writer.ToString();
            }
            return output;
        }


        /// <summary>
        /// Reads json with the same settings marshall uses. JSON members that have no model member
        /// are skipped, and each registered converter takes over its type wherever that type
        /// appears in the target graph.
        /// </summary>
        public static T unmarshall<T>(string json) where T : new()
        {
            var serializer = new JsonSerializer();
            JSONMarshaller.initializeSerializer(serializer);

            // The reader wraps an in-memory StringReader over the given text, so the whole input
            // comes from that string.
            var reader = new JsonTextReader(new StringReader(json));

            return serializer.Deserialize<T>(reader);
        }

        /// <summary>
        /// Deep copy by a round trip through JSON text. Only what the converters write and read
        /// survives. For a sensorModel, for example, only name, externalUrl, storageExternalMedia,
        /// locked, status and node are read back, and any member left null comes back at its
        /// default.
        /// </summary>
        public static T clone<T>(T obj) where T : new()
        {
            return unmarshall<T>(marshall<T>(obj));
        }

        /// <summary>
        /// Sets the options and converters shared by marshall and unmarshall. The converters apply
        /// at any depth, so a node nested in a synchronizeResponse is also handled by
        /// NodeJsonConverter.
        /// </summary>
        static void initializeSerializer(JsonSerializer serializer)
        {
            // Null members are omitted when writing. Several WriteJson methods below depend on
            // this: an absent Item means its Property lookup finds nothing.
            serializer.NullValueHandling = NullValueHandling.Ignore;
            // JSON members with no matching model member are dropped instead of raising an error.
            serializer.MissingMemberHandling = MissingMemberHandling.Ignore;
            // Enums are written as their names. The hand-written readers pass these names to
            // Enum.Parse.
            serializer.Converters.Add(new StringEnumConverter());
            // Dates are written as ISO 8601 text. ExchangeJsonConverter replaces its two dates
            // with epoch milliseconds after writing.
            serializer.Converters.Add(new IsoDateTimeConverter());
            serializer.Converters.Add(new QNameJsonConverter());
            serializer.Converters.Add(new NodeItemViewArrayJsonConverter());
            serializer.Converters.Add(new Position1JsonConverter());
            serializer.Converters.Add(new DeductionReportsJsonConverter());
            serializer.Converters.Add(new SensorModelJsonConverter());
            serializer.Converters.Add(new SynchronizeResponseJsonConverter());
            serializer.Converters.Add(new FindSensorByProtocolResponseJsonConverter());
            serializer.Converters.Add(new DetectionResponseJsonConverter());
            serializer.Converters.Add(new DetectionReportJsonConverter());
            serializer.Converters.Add(new NodeJsonConverter());
            serializer.Converters.Add(new ExchangeJsonConverter());
        }

        /// <summary>
        /// Puts a written list, when there is one, in the wrapped form {"item":[...]} that the
        /// readers take.
        /// </summary>
        static void wrap(JToken list, string item)
        {
            // Replace swaps the token inside its parent, so the list must belong to a parent
            // object. For example, {"brokenEdges":[e1,e2]} becomes
            // {"brokenEdges":{"brokenEdge":[e1,e2]}}. A null list, which is what an omitted
            // property returns, leaves the JSON unchanged.
            list?.Replace(new JObject(new JProperty(item, list)));
        }


        
        /// <summary>
        /// Writes a qualified name as a single string that holds the namespace in braces followed
        /// by the local name.
        /// </summary>
        public class QNameJsonConverter: JsonConverter<XmlQualifiedName>
        { 
            public override XmlQualifiedName ReadJson(JsonReader reader, Type objectType, XmlQualifiedName existingValue, bool hasExistingValue, JsonSerializer serializer)
            {
               // The token's raw value is cast to string and handed to QNameUtil.parse. A
               // non-string token, such as a number, fails the cast.
               return QNameUtil.parse((string)reader.Value);
            }

            public override void WriteJson(JsonWriter writer, XmlQualifiedName value, JsonSerializer serializer)
            {
                if (value != null)
                {
                    
                    // With namespace "urn:x" and name "y" the output is "{urn:x}y". When Namespace
                    // is null, only "y" is written.
                    if (value.Namespace != null)
                        writer.WriteValue("{" + value.Namespace + "}" + value.Name);
                    else
                        writer.WriteValue(value.Name);
                }
            }
        }
        

        
        /// <summary>
        /// Reads and writes a response that carries a list of sensor models under "sensorModel".
        /// </summary>
        public class FindSensorByProtocolResponseJsonConverter : JsonConverter<findSensorByProtocolResponse>
        {
            public override findSensorByProtocolResponse ReadJson(JsonReader reader, Type objectType, findSensorByProtocolResponse existingValue, bool hasExistingValue, JsonSerializer serializer)
            {

                findSensorByProtocolResponse item = null;
                
                // Only a JSON object produces a response. Any other token type makes the method
                // return null.
                if (reader.TokenType == JsonToken.StartObject)
                {
                    item = new findSensorByProtocolResponse();
                    // Load the object in a simpler Object
                    JObject obj = JObject.Load(reader);
                    
                    // The "sensorModel" key must be present, because HasValues is read on it
                    // directly. An empty array leaves item.sensorModel null rather than empty.
                    if (obj["sensorModel"].HasValues)
                    {
                        JArray sensors = (JArray)obj["sensorModel"];
                        item.sensorModel = new sensorModel[sensors.Count];

                        int i = 0;
                        foreach (var sm in sensors)
                        {
                            // Each element must be a JSON object. It is turned back into text and
                            // read through unmarshall, so SensorModelJsonConverter's rules apply
                            // to every element.
                            item.sensorModel[i] = unmarshall<sensorModel>(((JObject)sm).ToString());
                            i++;
                        }
                    }

                }
                return item;
            }


            /// <summary>
            /// The fresh serializer lacks this converter and SensorModelJsonConverter, so the
            /// response and its sensor models are written member by member. NodeJsonConverter is
            /// registered, so each model's node is written in the wrapped form convertJsonNode
            /// reads.
            /// </summary>
            public override void WriteJson(JsonWriter writer, findSensorByProtocolResponse value, JsonSerializer s)
            {
                var serializer = new JsonSerializer();
                serializer.Converters.Add(new StringEnumConverter());
                serializer.Converters.Add(new IsoDateTimeConverter());
                serializer.Converters.Add(new QNameJsonConverter());
                serializer.Converters.Add(new NodeJsonConverter());
                serializer.NullValueHandling = NullValueHandling.Ignore;
                serializer.MissingMemberHandling = MissingMemberHandling.Ignore;

                string raw = null;
                using (var stringWriter = new StringWriter())
                {
                    serializer.Serialize(stringWriter, value);
                    raw = stringWriter.ToString();
                }

                // Parsing and re-printing indents the text. WriteRawValue then inserts it
                // unchanged, so the outer writer's formatting does not reach inside this value.
                writer.WriteRawValue(JObject.Parse(raw).ToString());
            }
        }

       

        /// <summary>
        /// Maps the response's Item to and from a JSON property named "node".
        /// </summary>
        public class SynchronizeResponseJsonConverter : JsonConverter<synchronizeResponse>
        {
            public override synchronizeResponse ReadJson(JsonReader reader, Type objectType, synchronizeResponse existingValue, bool hasExistingValue, JsonSerializer serializer)
            {

                synchronizeResponse item = null;
                
                if (reader.TokenType == JsonToken.StartObject)
                {
                    item = new synchronizeResponse();
                    // Load the object in a simpler Object

                    JObject obj = JObject.Load(reader);

                    // An absent "node" key casts to a null JObject. A value that is not an object
                    // fails the cast.
                    item.Item = PatchModelHelper.convertAndPatchNode((JObject)obj["node"]);
                   
                }
                return item;
            }


            /// <summary>
            /// The fresh serializer carries the enum, date, qualified-name and node converters but not
            /// this one, so it is not re-entered for the value it is writing.
            /// </summary>
            public override void WriteJson(JsonWriter writer, synchronizeResponse value, JsonSerializer s)
            {
                var serializer = new JsonSerializer();
                serializer.Converters.Add(new StringEnumConverter());
                serializer.Converters.Add(new IsoDateTimeConverter());
                serializer.Converters.Add(new QNameJsonConverter());
                serializer.Converters.Add(new NodeJsonConverter());
                serializer.NullValueHandling = NullValueHandling.Ignore;
                serializer.MissingMemberHandling = MissingMemberHandling.Ignore;

                string raw = null;
                using (var stringWriter = new StringWriter())
                {
                    serializer.Serialize(stringWriter, value);
                    raw = stringWriter.ToString();
                }

                // ReadJson takes the node under "node".
                JObject json = JObject.Parse(raw);
                // If Item is null the serializer omitted it, so Property returns null and nothing
                // is renamed. Replacing the property, rather than removing and re-adding it, keeps
                // its place among its siblings.
                json.Property("Item")?.Replace(new JProperty("node", json["Item"]));
                writer.WriteRawValue(json.ToString());
            }
        }


        /// <summary>
        /// Reads a sensor model field by field and writes it with the default member layout.
        /// </summary>
        public class SensorModelJsonConverter : JsonConverter<sensorModel>
        {
            public override sensorModel ReadJson(JsonReader reader, Type objectType, sensorModel existingValue, bool hasExistingValue, JsonSerializer serializer)
            {

                sensorModel item = null;

                if (reader.TokenType == JsonToken.StartObject)
                {
                    item = new sensorModel();
                    // Load the object in a simpler Object

                    JObject obj = JObject.Load(reader);

                    // These five keys are read without any presence check, so each must appear. An
                    // absent one makes the ToString call or the Boolean cast throw.
                    item.name = obj["name"].ToString();  
                    item.externalUrl = obj["externalUrl"].ToString();
                    item.storageExternalMedia = (Boolean)obj["storageExternalMedia"];
                    item.locked = (Boolean)obj["locked"];
                    // Enum.Parse matches the names StringEnumConverter writes. A name that is not
                    // a StatusType member throws.
                    item.status = (StatusType) Enum.Parse(typeof(StatusType), obj["status"].ToString());

                    // The node object is passed as it stands to
                    // PatchModelHelper.convertAndPatchNode.
                    item.node = PatchModelHelper.convertAndPatchNode((JObject)obj["node"]);

                }
                return item;
            }

            public override void WriteJson(JsonWriter writer, sensorModel value, JsonSerializer s)
            {
                // The fresh serializer does not carry this converter, so writing does not re-enter
                // it. NodeJsonConverter is carried, so the node comes out in the wrapped form
                // convertJsonNode reads.
                var serializer = new JsonSerializer();
                serializer.Converters.Add(new StringEnumConverter());
                serializer.Converters.Add(new IsoDateTimeConverter());
                serializer.Converters.Add(new QNameJsonConverter());
                serializer.Converters.Add(new NodeJsonConverter());
                serializer.NullValueHandling = NullValueHandling.Ignore;
                serializer.MissingMemberHandling = MissingMemberHandling.Ignore;

                string raw = null;
                using (var stringWriter = new StringWriter())
                {
                    serializer.Serialize(stringWriter, value);
                    raw = stringWriter.ToString();
                }

                writer.WriteRawValue(JObject.Parse(raw).ToString());
            }
        }


        /// <summary>
        /// Each report holds either a deduction result or an error string in its Item. Both
        /// directions map that Item to the JSON key "deductionResult" or "error".
        /// </summary>
        public class DeductionReportsJsonConverter : JsonConverter<deductionReports>
        {
            public override deductionReports ReadJson(JsonReader reader, Type objectType, deductionReports existingValue, bool hasExistingValue, JsonSerializer serializer)
            {

                deductionReports item = null;

                if (reader.TokenType == JsonToken.StartObject)
                {


                    // Load the object in a simpler Object

                    JObject obj = JObject.Load(reader);

                    // Returns null when "deductionReport" is absent or has no elements, so an
                    // empty list reads as null and not as an empty object.
                    if (obj.ContainsKey("deductionReport") && obj.GetValue("deductionReport").HasValues)
                    {
                        

                        item = new deductionReports();

                        JArray reports = (JArray)obj["deductionReport"];

                        // The array is attached to item before it is filled, and each slot is set
                        // in input order.
                        deductionReport[] lst = new deductionReport[reports.Count];
                        item.deductionReport = lst;

                        int i = 0;
                        // Each element is cast to JObject. An element of any other kind throws.
                        foreach (JObject report in reports)
                        {
                            deductionReport processed = new deductionReport();

                            // name is set only when the key exists and JSONUtil.IsNullOrEmpty
                            // rejects its value.
                            if (report.ContainsKey("name") && !JSONUtil.IsNullOrEmpty(report.GetValue("name")))
                            {
                                processed.name = report["name"].ToString();
                            }

                            // A result with content takes precedence. "error" is read only when
                            // deductionResult is absent or empty, and a report with neither keeps
                            // a null Item.
                            if (report.ContainsKey("deductionResult") && report.GetValue("deductionResult").HasValues)
                            {
                                

                                JObject info = (JObject)report["deductionResult"];

                                deductionResult result = new deductionResult();
                                
                                // genericModel goes through
                                // PatchModelHelper.convertAndPatchGenericModel.
                                result.genericModel = PatchModelHelper.convertAndPatchGenericModel((JObject)info["genericModel"]);
                                // "deductionAnalyticReport" must be present, since ToString is
                                // called on it without a check. Its text is read back through
                                // unmarshall with the full converter set.
                                result.deductionAnalyticReport = unmarshall<deductionAnalyticReport>(info["deductionAnalyticReport"].ToString());

                                processed.Item = result;
                            }
                            else if(report.ContainsKey("error") && !JSONUtil.IsNullOrEmpty(report.GetValue("error")))
                            {
                                processed.Item = report["error"].ToString();
                            }
                            lst[i] = processed;
                            i++;
                        }
                    }
                }
            
                return item;
            }

            /// <summary>
            /// The fresh serializer lacks this converter, so writing does not re-enter it. Each
            /// report's Item is written under "Item" and renamed afterward.
            /// </summary>
            public override void WriteJson(JsonWriter writer, deductionReports value, JsonSerializer s)
            {
                var serializer = new JsonSerializer();
                serializer.Converters.Add(new StringEnumConverter());
                serializer.Converters.Add(new IsoDateTimeConverter());
                serializer.Converters.Add(new QNameJsonConverter());
                serializer.Converters.Add(new NodeJsonConverter());
                serializer.NullValueHandling = NullValueHandling.Ignore;
                serializer.MissingMemberHandling = MissingMemberHandling.Ignore;

                string raw = null;
                using (var stringWriter = new StringWriter())
                {
                    serializer.Serialize(stringWriter, value);
                    raw = stringWriter.ToString();
                }

                // ReadJson takes each report's choice as "deductionResult" or "error".
                JObject json = JObject.Parse(raw);
                // When the list was null it was omitted, and the empty fallback makes the loop do
                // nothing.
                foreach (JObject report in json["deductionReport"] ?? new JArray())
                {
                    // The name is chosen by the token's type. An Item of "timeout" becomes
                    // {"error":"timeout"}, while an object Item is written under
                    // "deductionResult". Reports with a null Item have no Item property and are
                    // left as they are.
                    report.Property("Item")?.Replace(new JProperty(report["Item"].Type == JTokenType.String ? "error" : "deductionResult", report["Item"]));
                }
                writer.WriteRawValue(json.ToString());
            }
        }


        
        /// <summary>
        /// Reads and writes a wrapper object of the form {"itemView":[...]}.
        /// </summary>
        public class NodeItemViewArrayJsonConverter : JsonConverter<nodeItemView[]>
        {
            /// <summary>
            /// Returns null unless the token is an object whose "itemView" array has at least one
            /// element. Each element is built by convertJsonGeoLocItemView.
            /// </summary>
            public override nodeItemView[] ReadJson(JsonReader reader, Type objectType, nodeItemView[] existingValue, bool hasExistingValue, JsonSerializer serializer)
            {

                

                if (reader.TokenType == JsonToken.StartObject)
                {
                    // Load the object in a simpler Object

                    JObject obj = JObject.Load(reader);

                    if (obj.ContainsKey("itemView") && obj.GetValue("itemView").HasValues)
                    {
                        JArray itemViews = (JArray)obj["itemView"];
                        nodeItemView[] views = new nodeItemView[itemViews.Count];

                        int i = 0;
                        foreach (var itemView in itemViews)
                        {
                            views[i] = convertJsonGeoLocItemView((JObject)itemView);
                            i++;
                        }

                        return views;

                    }
                }

                return null;
                
            }

            /// <summary>
            /// Builds the JSON by hand. Each view keeps redesign and viewId and puts its Item under
            /// a key named after the Item's type. An Item of none of the four types is left out.
            /// </summary>
            public override void WriteJson(JsonWriter writer, nodeItemView[] value, JsonSerializer serializer)
            {
                JArray jsonArray = new JArray();

                foreach (nodeItemView item in value)
                {
                    JObject obj = new JObject();
                    jsonArray.Add(obj);
                    obj["redesign"] = item.redesign;
                    obj["viewId"] = item.viewId;
                    // The type tests run in order and the first match wins. IsInstanceOfType also
                    // accepts subclasses. Each shape is written through marshall, so the shared
                    // converters apply inside it.
                    if(typeof(point).IsInstanceOfType(item.Item))
                    {
                        obj["point"] = JObject.Parse(marshall((point)item.Item));
                    } else if (typeof(polyline).IsInstanceOfType(item.Item))
                    {
                        obj["polyline"] = JObject.Parse(marshall((polyline)item.Item));
                    }
                    else if (typeof(area).IsInstanceOfType(item.Item))
                    {
                        obj["area"] = JObject.Parse(marshall((area)item.Item));
                    }
                    else if (typeof(predefinedShape).IsInstanceOfType(item.Item))
                    {
                        obj["predefinedShape"] = JObject.Parse(marshall((predefinedShape)item.Item));
                    }

                }

                // Two views give {"itemView":[{...},{...}]}, the wrapped form that ReadJson and
                // convertJsonNode expect.
                writer.WriteRawValue(new JObject(new JProperty("itemView", jsonArray)).ToString());
            }
        }

        /// <summary>
        /// Holds either a point or an area in Item, written under the key "point" or "area".
        /// </summary>
        public class Position1JsonConverter : JsonConverter<position1>
        {
            public override position1 ReadJson(JsonReader reader, Type objectType, position1 existingValue, bool hasExistingValue, JsonSerializer serializer)
            {


               
                // Unlike the other readers, this one creates the object before checking the token.
                // Any token that is not an object therefore yields an empty position1 instead of
                // null.
                position1 item = new position1();
                if (reader.TokenType == JsonToken.StartObject)
                {



                    // Load the object in a simpler Object

                    JObject obj = JObject.Load(reader);
                    // point is chosen when its key is present and not null. Otherwise "area" is
                    // assumed and must be present, since ToString is called on it without a check.
                    if(obj["point"] != null && obj["point"].Type != JTokenType.Null)
                    {
                        item.Item = unmarshall<point>(obj["point"].ToString());
                    }
                    else
                    {
                        item.Item = unmarshall<area>(obj["area"].ToString());
                    }

                   
                }

                return item;

            }

            public override void WriteJson(JsonWriter writer, position1 value, JsonSerializer serializer)
            {
                JObject json = new JObject();


                // Latitude and longitude are marked specified and altitude is not, before the
                // point is written. The three flag members are then stripped, so only coordinate
                // values appear under "point".
                if (typeof(point).IsInstanceOfType(value.Item))
                {
                    point p = (point)value.Item;
                    p.latitudeSpecified = true;
                    p.longitudeSpecified = true;
                    p.altitudeSpecified = false;
                    JObject pJson = JObject.Parse(marshall<point>(p));
                    pJson.Remove("latitudeSpecified");
                    pJson.Remove("longitudeSpecified");
                    pJson.Remove("altitudeSpecified");
                    json.Add("point", pJson);
                }
                else if (typeof(area).IsInstanceOfType(value.Item))
                {
                    // An Item that is neither a point nor an area, or is null, adds nothing, and
                    // the output is {}.
                    json.Add("area", JObject.Parse(marshall((area)value.Item)));

                }

                writer.WriteRawValue(json.ToString());
            }
        }


        /// <summary>
        /// The model keeps its reports as a flat array. The JSON nests them as
        /// {"detectionReports":{"detectionReport":[...]}}.
        /// </summary>
        public class DetectionResponseJsonConverter : JsonConverter<detectResponse>
        {
            public override detectResponse ReadJson(JsonReader reader, Type objectType, detectResponse existingValue, bool hasExistingValue, JsonSerializer serializer)
            {

                detectResponse item = null;
              
                if (reader.TokenType == JsonToken.StartObject)
                {
                    item = new detectResponse();
                    // Load the object in a simpler Object

                    JObject obj = JObject.Load(reader);

                    // "detectionReports" must be present, and when it has values it must hold a
                    // "detectionReport" key, since both are dereferenced directly. An empty
                    // wrapper leaves item.detectionReports null.
                    if(obj["detectionReports"].HasValues && obj["detectionReports"]["detectionReport"].HasValues)
                    {
                        JArray reports = (JArray)obj["detectionReports"]["detectionReport"];
                        item.detectionReports = new detectionReport[reports.Count];

                        int i = 0;
                        foreach (var report in reports)
                        {
                            // Each report must be an object. It is read through unmarshall, so
                            // DetectionReportJsonConverter builds it.
                            item.detectionReports[i] = unmarshall<detectionReport>(((JObject)report).ToString());
                            i++;
                        }
                    }
                    

                }
                return item;
            }

           
            /// <summary>
            /// Writing through a serializer without this converter avoids re-entering it. The reports
            /// are written in the nested form that is read.
            /// </summary>
            public override void WriteJson(JsonWriter writer, detectResponse value, JsonSerializer s)
            {
                var serializer = new JsonSerializer();
                serializer.Converters.Add(new StringEnumConverter());
                serializer.Converters.Add(new IsoDateTimeConverter());
                serializer.Converters.Add(new QNameJsonConverter());
                // DetectionReportJsonConverter is carried, so each report comes out already in its
                // error or analyticDetectionReport form.
                serializer.Converters.Add(new DetectionReportJsonConverter());
                serializer.NullValueHandling = NullValueHandling.Ignore;
                serializer.MissingMemberHandling = MissingMemberHandling.Ignore;

                string raw = null;
                using (var stringWriter = new StringWriter())
                {
                    serializer.Serialize(stringWriter, value);
                    raw = stringWriter.ToString();
                }

                JObject json = JObject.Parse(raw);
                // For example, {"detectionReports":[r1]} becomes
                // {"detectionReports":{"detectionReport":[r1]}}. A null list was omitted, so
                // nothing is wrapped.
                wrap(json["detectionReports"], "detectionReport");
                writer.WriteRawValue(json.ToString());
            }
        }



        /// <summary>
        /// The "analyticDetectionReport" key must be present, because it is dereferenced without a
        /// null check.
        /// </summary>
        public class DetectionReportJsonConverter : JsonConverter<detectionReport>
        {
            public override detectionReport ReadJson(JsonReader reader, Type objectType, detectionReport existingValue, bool hasExistingValue, JsonSerializer serializer)
            {

                detectionReport item= null;

                if (reader.TokenType == JsonToken.StartObject)
                {



                    // Load the object in a simpler Object

                    JObject obj = JObject.Load(reader);
                    item = new detectionReport();
                    if (!JSONUtil.IsNullOrEmpty(obj["name"]))
                    {
                        // The name is copied only when JSONUtil.IsNullOrEmpty rejects the token.
                        item.name = (String)obj["name"];
                    }
                    // A JSON null or an empty object has no values, so the analytic report is not
                    // read.
                    if(obj["analyticDetectionReport"].HasValues)
                    {
                        item.Item = unmarshall<AnalyticDetectionReportType>(obj["analyticDetectionReport"].ToString());
                    }
                    // error is checked second. When both keys carry content, the error string
                    // replaces the analytic report in Item. The deduction reader gives precedence
                    // the other way round.
                    if(!JSONUtil.IsNullOrEmpty(obj["error"]))
                    {
                        item.Item = obj["error"].ToString();
                    }
                }

                return item;

            }

            /// <summary>
            /// The fresh serializer lacks this converter, so writing does not re-enter it.
            /// </summary>
            public override void WriteJson(JsonWriter writer, detectionReport value, JsonSerializer s)
            {
                var serializer = new JsonSerializer();
                serializer.Converters.Add(new StringEnumConverter());
                serializer.Converters.Add(new IsoDateTimeConverter());
                serializer.Converters.Add(new QNameJsonConverter());
                serializer.NullValueHandling = NullValueHandling.Ignore;
                serializer.MissingMemberHandling = MissingMemberHandling.Ignore;

                string raw = null;
                using (var stringWriter = new StringWriter())
                {
                    serializer.Serialize(stringWriter, value);
                    raw = stringWriter.ToString();
                }

                // ReadJson takes the choice as "error" or "analyticDetectionReport", and needs the
                // latter present.
                JObject json = JObject.Parse(raw);
                // The name follows the runtime type of value.Item: a string is written as "error",
                // and any other value as "analyticDetectionReport". A null Item was omitted, so no
                // rename takes place.
                json.Property("Item")?.Replace(new JProperty(value.Item is string ? "error" : "analyticDetectionReport", json["Item"]));
                if (json["analyticDetectionReport"] == null)
                {
                    // An error report is thus written as
                    // {"name":...,"error":"x","analyticDetectionReport":null}. Its null has no
                    // values, so ReadJson skips it.
                    json["analyticDetectionReport"] = null;
                }
                writer.WriteRawValue(json.ToString());
            }
        }


        /// <summary>
        /// Reads a node through convertJsonNode. Writes it with the default layout, then wraps its
        /// lists in the form that reader expects.
        /// </summary>
        public class NodeJsonConverter : JsonConverter<node>
        {
            public override node ReadJson(JsonReader reader, Type objectType, node existingValue, bool hasExistingValue, JsonSerializer serializer)
            {

                node item = null;

                if (reader.TokenType == JsonToken.StartObject)
                {
                    // Only an object token is converted. Any other token returns null.
                    item = convertJsonNode(JObject.Load(reader));
                }

                return item;

            }

            public override void WriteJson(JsonWriter writer, node value, JsonSerializer s)
            {
                var serializer = new JsonSerializer();
                serializer.Converters.Add(new StringEnumConverter());
                serializer.Converters.Add(new IsoDateTimeConverter());
                serializer.Converters.Add(new QNameJsonConverter());
                // The geolocation array of nodeItemView is written by this converter and is
                // therefore wrapped already. The modeling arrays and brokenEdges are plain arrays
                // and are wrapped below.
                serializer.Converters.Add(new NodeItemViewArrayJsonConverter());
                serializer.NullValueHandling = NullValueHandling.Ignore;
                serializer.MissingMemberHandling = MissingMemberHandling.Ignore;

                string raw = null;
                using (var stringWriter = new StringWriter())
                {
                    serializer.Serialize(stringWriter, value);
                    raw = stringWriter.ToString();
                }

                // convertJsonNode and convertJsonEdge read the lists wrapped, as {"itemView":[...]}
                // and {"brokenEdge":[...]}.
                JObject json = JObject.Parse(raw);
                // The recursive path finds every "modeling" property at any depth, including the
                // one on each edge inside brokenEdges. The matches are copied into a list first,
                // so the replacements do not change the tree while it is still being searched.
                foreach (JToken modeling in new List<JToken>(json.SelectTokens("$..modeling")))
                {
                    wrap(modeling, "itemView");
                }
                // For example, {"brokenEdges":[b1]} becomes {"brokenEdges":{"brokenEdge":[b1]}}.
                wrap(json["brokenEdges"], "brokenEdge");
                writer.WriteRawValue(json.ToString());
            }
        }

        
        /// <summary>
        /// Maps an exchange field by field. Dates are held as epoch milliseconds, and the out or
        /// fault choice is held as a key named after ItemElementName.
        /// </summary>
        public class ExchangeJsonConverter : JsonConverter<exchange>
        {
            public override exchange ReadJson(JsonReader reader, Type objectType, exchange existingValue, bool hasExistingValue, JsonSerializer serializer)
            {

                exchange item = null;


                if (reader.TokenType == JsonToken.StartObject)
                {
                    // Load the object in a simpler Object

                    JObject obj = JObject.Load(reader);
                    item = new exchange();



                    // Each field is set only when its key is present and not null. Otherwise the
                    // member keeps its default value.
                    if (obj["id"] != null && obj["id"].Type != JTokenType.Null)
                    {
                        item.id = (String)obj["id"];
                    }


                    if (obj["exchangeId"] != null && obj["exchangeId"].Type != JTokenType.Null)
                    {
                        item.exchangeId = (String)obj["exchangeId"];
                    }

                    if (obj["processInstanceId"] != null && obj["processInstanceId"].Type != JTokenType.Null)
                    {
                        item.processInstanceId = (String)obj["processInstanceId"];
                    }

                    if (obj["processQName"] != null && obj["processQName"].Type != JTokenType.Null)
                    {
                        // processQName is a string parsed by QNameUtil.parse, the same form
                        // QNameJsonConverter writes.
                        item.processQName = QNameUtil.parse((string)obj["processQName"]);
                    }

                    if (obj["collaborationName"] != null && obj["collaborationName"].Type != JTokenType.Null)
                    {
                        item.collaborationName = (String)obj["collaborationName"];
                    }

                    if (obj["knowledgeSpaceName"] != null && obj["knowledgeSpaceName"].Type != JTokenType.Null)
                    {
                        item.knowledgeSpaceName = (String)obj["knowledgeSpaceName"];
                    }

                    if (obj["endpoint"] != null && obj["endpoint"].Type != JTokenType.Null)
                    {
                        item.endpoint = (String)obj["endpoint"];
                    }

                    if (obj["taskName"] != null && obj["taskName"].Type != JTokenType.Null)
                    {
                        item.taskName = (String)obj["taskName"];
                    }

                    if (obj["taskId"] != null && obj["taskId"].Type != JTokenType.Null)
                    {
                        item.taskId = (String)obj["taskId"];
                    }

                    if (obj["processStatus"] != null && obj["processStatus"].Type != JTokenType.Null)
                    {
                        // Enum names must match ProcessStatusType members exactly, or Enum.Parse
                        // throws. PatternType below follows the same rule.
                        item.processStatus = (ProcessStatusType) Enum.Parse(typeof(ProcessStatusType), obj["processStatus"].ToString());
                    }

                    if (obj["address"] != null && obj["address"].Type != JTokenType.Null)
                    {
                        item.address = (String)obj["address"];
                    }

                    if (obj["pattern"] != null && obj["pattern"].Type != JTokenType.Null)
                    {
                        item.pattern = (PatternType)Enum.Parse(typeof(PatternType), obj["pattern"].ToString());
                    }

                    if (obj["startDate"] != null && obj["startDate"].Type != JTokenType.Null)
                    {
                        // The value is milliseconds since 1970-01-01 UTC. For example, 1500 gives
                        // 1.5 seconds after that instant, converted to local time.
                        long timeStampFromJavascript = (long)obj["startDate"];
                        DateTime origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                        item.startDate = origin.AddMilliseconds(timeStampFromJavascript).ToLocalTime();
                    }

                    if (obj["endDate"] != null && obj["endDate"].Type != JTokenType.Null)
                    {
                        long timeStampFromJavascript = (long)obj["endDate"];
                        DateTime origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                        item.endDate = origin.AddMilliseconds(timeStampFromJavascript).ToLocalTime();
                    }

                    if (obj["in"] != null && obj["in"].Type != JTokenType.Null)
                    {
                        item.@in = (String)obj["in"];
                    }

                    if (obj["out"] != null && obj["out"].Type != JTokenType.Null)
                    {
                        // out and fault share Item, and ItemElementName records which key supplied
                        // it. If both are present, fault is read last and wins.
                        item.Item = (String)obj["out"];
                        item.ItemElementName = ItemChoiceType5.@out;
                        
                    }

                    if (obj["fault"] != null && obj["fault"].Type != JTokenType.Null)
                    {
                        item.Item = (String)obj["fault"];
                        item.ItemElementName = ItemChoiceType5.fault;
                    }
                }
                return item;
            }

            /// <summary>
            /// The write uses a serializer without this converter, so it does not re-enter it.
            /// </summary>
            public override void WriteJson(JsonWriter writer, exchange value, JsonSerializer s)
            {
                // The fresh serializer lacks this converter, so writing does not re-enter it. Its
                // date output is overwritten below.
                var serializer = new JsonSerializer();
                serializer.Converters.Add(new StringEnumConverter());
                serializer.Converters.Add(new IsoDateTimeConverter());
                serializer.Converters.Add(new QNameJsonConverter());
                serializer.NullValueHandling = NullValueHandling.Ignore;
                serializer.MissingMemberHandling = MissingMemberHandling.Ignore;

                string raw = null;
                using (var stringWriter = new StringWriter())
                {
                    serializer.Serialize(stringWriter, value);
                    raw = stringWriter.ToString();
                }

                // ReadJson takes the dates as milliseconds since the Unix epoch, and Item under the
                // name that ItemElementName records.
                JObject json = JObject.Parse(raw);
                DateTime origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                // ToUniversalTime undoes the ToLocalTime applied in ReadJson. A date read from
                // 1500 is therefore written as 1500 again. Both dates are written even when they
                // were never set.
                json["startDate"] = (long)(value.startDate.ToUniversalTime() - origin).TotalMilliseconds;
                json["endDate"] = (long)(value.endDate.ToUniversalTime() - origin).TotalMilliseconds;
                // The enum member names are out and fault, so Item is written as "out" or "fault"
                // to match the keys ReadJson checks. A null Item was omitted and is not renamed.
                json.Property("Item")?.Replace(new JProperty(value.ItemElementName.ToString(), json["Item"]));
                writer.WriteRawValue(json.ToString());
            }
        }


        /// <summary>
        /// Builds a node from its JSON object. Each member is set only when its key is present and
        /// not null. extends, status and property are plain arrays, while brokenEdges, modeling and
        /// geolocation are objects that wrap their arrays. A value of another shape fails its cast.
        /// </summary>
        public static node convertJsonNode(JObject item)
        {
            
            node nodeModel = new node();

            if (item["id"] != null && item["id"].Type != JTokenType.Null)
            {
                nodeModel.id = (String)item["id"];
            }

            if (item["type"] != null && item["type"].Type != JTokenType.Null)
            {
                nodeModel.type = QNameUtil.parse((string)item["type"]);
            }

            if (item["extends"] != null && item["extends"].Type != JTokenType.Null)
            {
                // Each entry is a qualified-name string parsed by QNameUtil.parse.
                JArray exts = (JArray)item["extends"];
                var extends = new XmlQualifiedName[exts.Count];
                int i = 0;
                foreach (var ext in exts)
                {
                    extends[i] = QNameUtil.parse((String)ext);
                    i++;
                }
                nodeModel.extends = extends;
            }

            if (item["status"] != null && item["status"].Type != JTokenType.Null)
            {
                JArray stats = (JArray)item["status"];
                var stat = new statusType[stats.Count];
                int i = 0;
                foreach (var statusName in stats)
                {
                    // Each entry must be a statusType member name, or Enum.Parse throws.
                    stat[i] = (statusType) Enum.Parse(typeof(statusType), (String)statusName);
                    i++;
                }
                nodeModel.status = stat;
            }

            if (item["property"] != null && item["property"].Type != JTokenType.Null)
            {
                JArray properties = (JArray)item["property"];
                var prop = new property[properties.Count];
                int i = 0;

                foreach (var prt in properties)
                {
                    prop[i] = convertJsonProperty((JObject)prt);
                    i++;
                }

                nodeModel.property = prop;
            }

            if (item["brokenEdges"] != null && item["brokenEdges"].Type != JTokenType.Null)
            {
                // Reads the wrapped form {"brokenEdge":[...]} that NodeJsonConverter writes. A
                // wrapper without that key leaves brokenEdges unset.
                JObject wrapper = (JObject)item["brokenEdges"];
                if (wrapper["brokenEdge"] != null && wrapper["brokenEdge"].Type != JTokenType.Null)
                {
                    JArray edges = (JArray)wrapper["brokenEdge"];
                    var brokenEdges = new nodeBrokenEdge[edges.Count];
                    int i = 0;
                    foreach (var edgeToken in edges)
                    {
                        nodeBrokenEdge brokenEdge = new nodeBrokenEdge();

                        JObject edg = (JObject)edgeToken;
                        if (edg["sourceId"] != null && edg["sourceId"].Type != JTokenType.Null)
                        {
                            brokenEdge.sourceId = (String)edg["sourceId"];
                        }
                        if (edg["targetId"] != null && edg["targetId"].Type != JTokenType.Null)
                        {
                            brokenEdge.targetId = (String)edg["targetId"];
                        }
                        if (edg["edge"] != null && edg["edge"].Type != JTokenType.Null)
                        {
                            // The edge inside each broken edge is built by convertJsonEdge. Its
                            // own modeling list must be wrapped in the same way.
                            brokenEdge.edge = convertJsonEdge((JObject)edg["edge"]);
                        }
                        brokenEdges[i] = brokenEdge;
                        i++;
                    }
                    nodeModel.brokenEdges = brokenEdges;
                }
            }

            if (item["modeling"] != null && item["modeling"].Type != JTokenType.Null)
            {
                JObject wrapper = (JObject)item["modeling"];
                if (wrapper["itemView"] != null && wrapper["itemView"].Type != JTokenType.Null)
                {
                    JArray models = (JArray)wrapper["itemView"];
                    nodePackage[] modeling = new nodePackage[models.Count];
                    int i = 0;

                    foreach (var modelToken in models)
                    {
                        // Each package goes through unmarshall, so the registered converters apply
                        // to its contents.
                        modeling[i] = JSONMarshaller.unmarshall<nodePackage>(((JObject)modelToken).ToString());
                        i++;
                    }
                    nodeModel.modeling = modeling;
                }
            }


            if (item["geolocation"] != null && item["geolocation"].Type != JTokenType.Null)
            {
                JObject wrapper = (JObject)item["geolocation"];
                if (wrapper["itemView"] != null && wrapper["itemView"].Type != JTokenType.Null)
                {
                    JArray views = (JArray)wrapper["itemView"];
                    var itemView = new nodeItemView[views.Count];
                    int i = 0;

                    foreach (var view in views)
                    {
                        // Geolocation views are built directly by convertJsonGeoLocItemView, the
                        // same per-view step NodeItemViewArrayJsonConverter uses.
                        itemView[i] = convertJsonGeoLocItemView((JObject)view);
                        i++;
                    }

                    nodeModel.geolocation = itemView;
                }
            }

            if (item["specificExportPackage"] != null && item["specificExportPackage"].Type != JTokenType.Null)
            {
                nodeModel.specificExportPackage = (String)item["specificExportPackage"];
            }



            return nodeModel;
        }

        /// <summary>
        /// Builds an edge with the same presence rules as convertJsonNode. modeling is read from
        /// its {"itemView":[...]} wrapper and returns edgePackage entries.
        /// </summary>
        public static edge convertJsonEdge(JObject item)
        {
            
            edge edgeModel = new edge();

            if (item["id"] != null && item["id"].Type != JTokenType.Null)
            {
                edgeModel.id = (String)item["id"];
            }

            if (item["type"] != null && item["type"].Type != JTokenType.Null)
            {
                edgeModel.type = QNameUtil.parse((string)item["type"]);
            }

            if (item["mode"] != null && item["mode"].Type != JTokenType.Null)
            {
                // mode must be a RelationModeType member name, or Enum.Parse throws.
                edgeModel.mode = (RelationModeType) Enum.Parse(typeof(RelationModeType), (String)item["mode"]);
            }


            if (item["source"] != null && item["source"].Type != JTokenType.Null)
            {
                // ToString gives a string token's value without quotes, while a number or an
                // object gives its JSON text. source and target therefore accept any token type,
                // unlike the string casts used for other fields.
                edgeModel.source = item["source"].ToString();
            }

            if (item["target"] != null && item["target"].Type != JTokenType.Null)
            {
                edgeModel.target = item["target"].ToString();
            }

            if (item["property"] != null && item["property"].Type != JTokenType.Null)
            {
                JArray properties = (JArray)item["property"];
                var prop = new property[properties.Count];
                int i = 0;

                foreach (var prt in properties)
                {
                    prop[i] = convertJsonProperty((JObject)prt);
                    i++;
                }

                edgeModel.property = prop;
            }

            if (item["modeling"] != null && item["modeling"].Type != JTokenType.Null)
            {
                JObject wrapper = (JObject)item["modeling"];
                if (wrapper["itemView"] != null && wrapper["itemView"].Type != JTokenType.Null)
                {
                    JArray models = (JArray)wrapper["itemView"];
                    edgePackage[] modeling = new edgePackage[models.Count];
                    int i = 0;

                    foreach (var modelToken in models)
                    {
                        modeling[i] = JSONMarshaller.unmarshall<edgePackage>(((JObject)modelToken).ToString());
                        i++;
                    }
                    edgeModel.modeling = modeling;
                }
            }



            if (item["specificExportPackage"] != null && item["specificExportPackage"].Type != JTokenType.Null)
            {
                edgeModel.specificExportPackage = (String)item["specificExportPackage"];
            }



            return edgeModel;
        }

        /// <summary>
        /// Copies name and value when they are present and not null, and leaves each null
        /// otherwise.
        /// </summary>
        public static property convertJsonProperty(JObject prop)
        {
            property model = new property();
            if (prop["name"] != null && prop["name"].Type != JTokenType.Null)
            {
                model.name = (String)prop["name"];
            }

            if (prop["value"] != null && prop["value"].Type != JTokenType.Null)
            {
                model.value = (String)prop["value"];
            }

            return model;
        }

        public static nodeItemView  convertJsonGeoLocItemView(JObject iv)
        {
            nodeItemView model = new nodeItemView();
           
            // viewId is read without a presence check. The explicit string conversion yields null
            // when the key is absent.
            model.viewId = (String)iv["viewId"];

            try
            {
                if (iv.ContainsKey("redesign") && iv.GetValue("redesign").Type != JTokenType.Null) model.redesign = (Boolean)iv["redesign"];
                // Marshall the point
                if (iv.ContainsKey("point") && iv.GetValue("point").HasValues)
                {
                    // Shapes are tried in the order point, polyline, area, predefinedShape, and
                    // only the first key with content is read. An empty object {} has no values
                    // and is passed over.
                    model.Item = unmarshall<point>(((JObject)iv["point"]).ToString());

                }

                // Marshall the polyline 
                else if (iv.ContainsKey("polyline") && iv.GetValue("polyline").HasValues)
                {
                    model.Item = unmarshall<polyline>(((JObject)iv["polyline"]).ToString());
                }

                // Marshall the area
                else if (iv.ContainsKey("area") && iv.GetValue("area").HasValues)
                {
                    model.Item = unmarshall<area>(((JObject)iv["area"]).ToString());
                }

                else if (iv.ContainsKey("predefinedShape") && iv.GetValue("predefinedShape").HasValues)
                {
                    model.Item = unmarshall<predefinedShape>(((JObject)iv["predefinedShape"]).ToString());

                }
            }
            catch (Exception e)
            {
                // Any error while reading redesign or a shape is printed and absorbed. The view is
                // still returned with whatever was set before the failure, such as viewId and
                // redesign without an Item.
                Console.WriteLine("Warning!!! "+e.Message);
            }



            return model;
        }
    }
}
