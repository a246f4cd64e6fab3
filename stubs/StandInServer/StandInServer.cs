// Stand-in for the hosted sign-in service and a small working replacement for the two cloud APIs
// (operation cloud and evtefen cloud), on one loopback prefix:
//   auth/oauth/token, auth/userinfo  - signs in the users of data.json with random tokens it keeps;
//   operation/api/..., evtefen/api/... - keeps the records in memory, loaded from data.json at
//                                        start; banana weeks and accounting periods are made from
//                                        today's date; a stored record and its lines get the
//                                        names of the ids they hold from the reference data.
// Every API call needs a token this server issued (else 401); an unknown id gives 404 and a body
// that does not read as the record's data class gives 400.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.BananaManagement.FieldLossSurvey.Dtos;
using ValviNor.Core.BananaManagement.FinalBagging.Dtos;
using ValviNor.Core.BananaManagement.HarvestProcessing.Dtos;
using ValviNor.Core.BananaManagement.Harvesting.Dtos;
using ValviNor.Core.BananaManagement.Planting.Dtos;
using ValviNor.Core.BananaManagement.PreliminaryBagging.Dtos;
using ValviNor.Core.DocumentManagement.Dtos;
using ValviNor.Core.FinancialAccounting.Dtos;
using ValviNor.Core.HumanResources.Dtos;
using ValviNor.Core.HumanResources.PersonnelRequest.Dtos;
using ValviNor.Core.LogisticsManagement.Dtos;
using ValviNor.Core.SalesDistribution.Dtos;
using ValviNor.Core.SystemManagement.Dtos;

namespace ValviNor.StandIn
{
    /// <summary>
    /// Serves the sign-in service and the two cloud APIs from records kept in memory. Requests are
    /// answered one at a time, under one lock.
    /// </summary>
    public class StandInServer
    {
        /// <summary>
        /// One record type of the APIs: its path under api/, its data class, the property holding
        /// its id (the number in the path) and the date the fromDate/toDate filters read. ListById:
        /// the path names a user and answers that user's list. QueryKeys: the key travels in the
        /// query instead of the path.
        /// </summary>
        private class Resource
        {
            public Resource(string path, Type dto, string id, string date = null)
            {
                Path = path; Dto = dto; Id = id; Date = date;
            }

            public string Path, Id, Date;
            public Type Dto;
            public bool ListById;
            public string[] QueryKeys;
        }

        private static readonly Resource[] Resources =
        {
            new Resource("harvest-processings", typeof(HarvestProcessingDto), "HarvestProcessingId", "HarvestProcessingDate"),
            new Resource("harvestings", typeof(HarvestingDto), "HarvestingId", "HarvestingDate"),
            new Resource("field-loss-surveys", typeof(FieldLossSurveyDto), "FieldLossSurveyId", "FieldLossSurveyDate"),
            new Resource("final-baggings", typeof(FinalBaggingDto), "FinalBaggingId", "FinalBaggingDate"),
            new Resource("preliminary-baggings", typeof(PreliminaryBaggingDto), "PreliminaryBaggingId", "PreliminaryBaggingDate"),
            new Resource("plantings", typeof(PlantingDto), "PlantingId", "PlantingDate"),
            new Resource("personnel-requests", typeof(PersonnelRequestDto), "PersonnelRequestId", "PersonnelRequestDate"),
            new Resource("stock-keeping-items", typeof(StockKeepingItemDto), "StockKeepingItemId"),
            new Resource("products", typeof(ProductDto), "ProductId"),
            new Resource("varieties", typeof(VarietyDto), "VarietyId"),
            new Resource("unit-parcelas", typeof(UnitParcelaDto), "UnitParcelaId"),
            new Resource("banana-entities", typeof(BananaEntityDto), "BananaEntityId"),
            new Resource("activities", typeof(ActivityDto), "ActivityId"),
            new Resource("operators", typeof(OperatorDto), "OperatorId"),
            new Resource("transportation-equipments", typeof(TransportationEquipmentDto), "EquipmentId"),
            new Resource("trailers", typeof(TrailerDto), "TrailerId"),
            new Resource("teams", typeof(TeamDto), "TeamId"),
            new Resource("plantation-teams", typeof(PlantationTeamDto), "TeamId"),
            new Resource("plantation-scopes", typeof(PlantationScopeDto), "PlantationId"),
            new Resource("departments", typeof(DepartmentDto), "DepartmentId"),
            new Resource("department-signatories", typeof(DepartmentSignatoryDto), "SignatoryId"),
            new Resource("employees", typeof(EmployeeDto), "EmployeeId"),
            new Resource("jobs", typeof(JobDto), "JobId"),
            new Resource("document-holders", typeof(DocumentHolderDto), "HolderId"),
            new Resource("document-requesters", typeof(DocumentRequesterDto), "RequesterId") { QueryKeys = new[] { "documentId", "requesterId" } },
            new Resource("user-companies", typeof(UserCompanyDto), "UserId") { ListById = true },
            new Resource("user-menus", typeof(UserMenuDto), "UserId") { ListById = true },
            new Resource("periods", typeof(PeriodDto), "Year", "FromDate"),
        };

        /// <summary>
        /// Times of a trip that the utilization report shows under their own names.
        /// </summary>
        private static readonly string[] TripTimes =
        {
            "PlantationOut", "FarmIn", "FirstPadLoad", "LastPadLoad", "FarmOut", "PlantationIn", "FirstPadUnload",
            "LastPadUnload", "BreakTimeStart", "BreakTimeEnd", "BreakDownStart", "BreakDownEnd", "OtherAdjustmentStart",
            "OtherAdjustmentEnd",
        };

        /// <summary>
        /// The names a stored record carries: the id property (StockKeepingItemId1..12 read as
        /// StockKeepingItemId), the reference records it names, their name property and the
        /// record's name property (with the id's number).
        /// </summary>
        private static readonly (string Id, string Path, string Name, string RecordName)[] Names =
        {
            ("VarietyId", "varieties", "Name", "VarietyName"),
            ("UnitParcelaId", "unit-parcelas", "Name", "UnitParcelaName"),
            ("BananaEntityId", "banana-entities", "Name", "BananaEntityName"),
            ("TeamId", "teams", "TeamName", "TeamName"),
            ("EquipmentId", "transportation-equipments", "Name", "TransportationEquipmentName"),
            ("TrailerId", "trailers", "Name", "TrailerName"),
            ("OperatorId", "operators", "Name", "OperatorName"),
            ("ActivityId", "activities", "Name", "ActivityName"),
            ("ProductId", "products", "Name", "ProductName"),
            ("StockKeepingItemId", "stock-keeping-items", "Name", "StockKeepingItemName"),
            ("PlantationId", "plantations", "PlantationName", "PlantationName"),
        };

        private readonly Dictionary<string, List<JObject>> _store = new Dictionary<string, List<JObject>>();
        private readonly List<JObject> _users;
        private readonly List<JObject> _plantations;
        private readonly Dictionary<string, JObject> _tokens = new Dictionary<string, JObject>();
        private HttpListener _listener;

        public StandInServer(string dataFile)
        {
            var data = JsonConvert.DeserializeObject<JObject>(File.ReadAllText(dataFile),
                new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            _users = data["users"].Children<JObject>().ToList();
            _plantations = data["plantations"].Children<JObject>().ToList();
            foreach (var resource in Resources)
                _store[resource.Path] = data[resource.Path]?.Children<JObject>().ToList() ?? new List<JObject>();
            _store["plantations"] = _plantations;
            _store["banana-periods"] = Calendar.BananaPeriods(DateTime.Today);
            _store["periods"] = Calendar.Periods(DateTime.Today, _store["user-companies"]);
        }

        /// <summary>
        /// Listens on prefix (e.g. "http://127.0.0.1:5080/") on a background thread.
        /// </summary>
        public void Start(string prefix)
        {
            _listener = new HttpListener();
            _listener.Prefixes.Add(prefix);
            try { _listener.Start(); }
            catch { _listener.Close(); throw; }
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop() => _listener.Close();

        /// <summary>
        /// The stored records of a resource (its path under api/, e.g. "harvest-processings").
        /// </summary>
        public List<T> Records<T>(string resource)
        {
            lock (_store) return _store[resource].Select(r => r.ToObject<T>()).ToList();
        }

        private void Listen()
        {
            var listener = _listener;
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            int status;
            object body;
            try
            {
                lock (_store) (status, body) = Route(context.Request);
            }
            catch (BadRequestException) { (status, body) = (400, Error("Request content is invalid.")); }
            catch (Exception ex) { (status, body) = (500, Error(ex.Message)); }

            var bytes = new UTF8Encoding(false).GetBytes(JsonConvert.SerializeObject(body));
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is IOException)
            {
                // The client went away (a cancelled request); nothing is left to answer.
            }
        }

        private (int, object) Route(HttpListenerRequest request)
        {
            var path = request.Url.AbsolutePath.ToLowerInvariant().Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (path.Length == 0) return NotFound;
            if (path[0] == "auth") return SignIn(request, string.Join("/", path.Skip(1)));
            if (!_tokens.ContainsKey(BearerToken(request))) return (401, Error("You are not authorized to access this resource!"));

            // operation/api/<resource>/... and evtefen/api/<resource>/...; the department client
            // also writes v1/ for api/.
            if (path.Length < 3 || (path[1] != "api" && path[1] != "v1")) return NotFound;
            return Api(request, path.Skip(2).ToArray(), request.QueryString);
        }

        /// <summary>
        /// POST oauth/token answers a token for a user name (or e-mail) and password of data.json;
        /// GET userinfo answers the profile of the token's user.
        /// </summary>
        private (int, object) SignIn(HttpListenerRequest request, string route)
        {
            if (request.HttpMethod == "POST" && route == "oauth/token")
            {
                var body = ReadBody(request, null);
                var user = _users.FirstOrDefault(u =>
                    (Same(u["username"], (string)body["username"]) || Same(u["profile"]["email"], (string)body["username"]))
                    && (string)u["password"] == (string)body["password"]);
                if (user == null)
                    return (403, new { error = "invalid_grant", error_description = "Wrong email or password." });

                var token = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
                _tokens[token] = user;
                return Ok(new { access_token = token, token_type = "Bearer", expires_in = 86400 });
            }
            if (request.HttpMethod == "GET" && route == "userinfo")
                return _tokens.TryGetValue(BearerToken(request), out var owner)
                    ? Ok(owner["profile"])
                    : (401, Error("You are not authorized to access this resource!"));
            return NotFound;
        }

        private (int, object) Api(HttpListenerRequest request, string[] route, NameValueCollection query)
        {
            var method = request.HttpMethod;
            var head = route.Length > 1 ? route[1] : null;
            var tail = route.Length > 2 ? route[2] : null;

            // The routes that are not one record type's list and records.
            if (method == "GET")
            {
                switch (route[0])
                {
                    case "banana-periods":
                        return BananaPeriods(head, tail);
                    case "periods" when head == "query" && tail == "working-period":
                        return Found(Filter(Find("periods"), query).FirstOrDefault(p => Calendar.Holds(p, DateTime.Today)));
                    case "utilizations" when head == "report-query":
                        return Ok(Filter(Find("harvestings"), query).Select(Utilization).ToList());
                    case "plantation-scopes" when head == "plantation":
                        var scopes = _store["plantation-scopes"].Where(s => Same(s["PlantationId"], tail)).ToList();
                        if (route.Length == 3) return Ok(scopes);
                        if (route[3] == "banana-entities")
                            return Ok(scopes.SelectMany(s => s["PlantationScopeItems"].Children<JObject>()).ToList());
                        if (route[3] == "unit-parcelas")
                            return Ok(scopes.Select(s => new JObject
                            {
                                ["PlantationId"] = s["PlantationId"], ["PlantationName"] = s["PlantationName"],
                                ["UnitParcelaId"] = s["UnitParcelaId"], ["UnitParcelaName"] = s["UnitParcelaname"],
                            }).ToList());
                        return NotFound;
                }
            }

            var resource = Find(route[0]);
            if (resource == null) return NotFound;
            var records = _store[resource.Path];
            var isId = int.TryParse(head, out var id);
            var keyed = isId || head == null && resource.QueryKeys != null && resource.QueryKeys.All(k => (query[k] ?? "0") != "0");
            // A record is addressed by its id in the path (or its query keys) and by every query
            // parameter that names one of its properties, e.g. plantationId.
            var match = keyed
                ? records.FirstOrDefault(r => (!isId || Same(r[resource.Id], head))
                    && query.AllKeys.All(k => k == null || Field(r, k) == null || Same(Field(r, k), query[k])))
                : null;

            switch (method)
            {
                case "GET" when resource.ListById && head != null:
                    return Ok(records.Where(r => Same(r[resource.Id], head)).ToList());
                case "GET" when isId && id == 0 && resource.Date != null:
                    return Found(Blank(resource, query));
                case "GET" when keyed:
                    return Found(match);
                case "GET" when head == null || head == "condense":
                    return Ok(Filter(resource, query));
                case "GET" when head == "query" || head == "dataset-query":
                    return Ok(Filter(resource, query).Select(Condense).ToList());
                case "GET" when head == "report-query":
                    return Ok(Filter(resource, query).SelectMany(r => resource.Path == "personnel-requests"
                        ? PersonnelRows(r) : FieldRows(resource, r)).ToList());
                case "GET" when head == "year":
                    // plantings/year/{year}[/period/{week}]
                    return Ok(Filter(resource, query).Where(r => Same(r["BananaYear"], tail)
                        && (route.Length < 5 || Same(r["BananaWeek"], route[4]))).ToList());
                case "POST" when head == null:
                    return (201, Save(resource, ReadBody(request, resource.Dto), null));
                case "PUT" when keyed:
                    if (match == null) return NotFound;
                    return Ok(Save(resource, ReadBody(request, resource.Dto), match));
                case "DELETE" when keyed:
                    if (match == null) return NotFound;
                    records.Remove(match);
                    // The id as a bare number; the document-requester client reads the record.
                    return Ok(resource.QueryKeys != null ? match : match[resource.Id]);
            }
            return NotFound;
        }

        /// <summary>
        /// query: every banana week; query/{year}: the weeks of that year; working-year and
        /// working-period: the week that holds today; date-ranges: ranges around today.
        /// </summary>
        private (int, object) BananaPeriods(string head, string year)
        {
            var weeks = _store["banana-periods"];
            var working = weeks.First(w => Calendar.Holds(w, DateTime.Today));
            switch (head)
            {
                case "query": return Ok(year == null ? weeks : weeks.Where(w => Same(w["Year"], year)).ToList());
                case "working-year": return Ok(working["Year"]);
                case "working-period": return Ok(working);
                case "date-ranges": return Ok(Calendar.DateRanges(weeks, working, DateTime.Today));
            }
            return NotFound;
        }

        /// <summary>
        /// Id 0: a new record of the plantation asked, dated today, in the working banana week.
        /// </summary>
        private JObject Blank(Resource resource, NameValueCollection query)
        {
            var blank = JObject.FromObject(Activator.CreateInstance(resource.Dto));
            blank[resource.Date] = DateTime.Today;
            if (blank.ContainsKey("PlantationId"))
            {
                var plantation = _plantations.FirstOrDefault(p => Same(p["PlantationId"], query["plantationId"]));
                if (plantation == null) return null;
                blank["PlantationId"] = plantation["PlantationId"];
                blank["PlantationName"] = plantation["PlantationName"];
            }
            if (blank.ContainsKey("BananaYear"))
            {
                var week = _store["banana-periods"].First(w => Calendar.Holds(w, DateTime.Today));
                blank["BananaYear"] = week["Year"];
                blank["BananaWeek"] = week["WeekNo"];
            }
            return blank;
        }

        /// <summary>
        /// Stores record in place of existing (update) or as a new record, with the next id when
        /// it has none. Its lines get the record's id, plantation and company, and a sequence
        /// number when they have none; both get the names of the ids they hold.
        /// </summary>
        private JObject Save(Resource resource, JObject record, JObject existing)
        {
            var records = _store[resource.Path];
            if (existing != null)
                record[resource.Id] = existing[resource.Id];
            else if ((record[resource.Id]?.ToString() ?? "0") == "0")
                record[resource.Id] = records.Select(r => (int)r[resource.Id]).DefaultIfEmpty().Max() + 1;
            if (record.ContainsKey("ModifiedDate"))
                record["ModifiedDate"] = DateTime.Now;

            foreach (var lines in record.Properties().Select(p => p.Value).OfType<JArray>())
                for (var i = 0; i < lines.Count; i++)
                {
                    if (!(lines[i] is JObject line)) continue;
                    foreach (var key in new[] { resource.Id, "PlantationId", "CompanyId" })
                        if (line[key] != null && record[key] != null) line[key] = record[key];
                    if (Same(line["SequenceId"], "0")) line["SequenceId"] = i + 1;
                }
            FillNames(record);

            if (existing != null) records[records.IndexOf(existing)] = record;
            else records.Add(record);
            return record;
        }

        /// <summary>
        /// Sets each name of Names that record (or a line of it) has to the name of the reference
        /// record its id names; an id that names none leaves the name as sent.
        /// </summary>
        private void FillNames(JObject record)
        {
            foreach (var line in Lines(record))
                FillNames(line);
            foreach (var property in record.Properties().ToList())
            {
                var id = property.Name.TrimEnd("0123456789".ToCharArray());
                var names = Names.FirstOrDefault(n => n.Id == id);
                var name = names.RecordName + property.Name.Substring(id.Length);
                if (names.Id == null || !record.ContainsKey(name)) continue;
                var reference = _store[names.Path].FirstOrDefault(r => Same(r[names.Id], property.Value.ToString()));
                if (reference != null) record[name] = reference[names.Name];
            }
        }

        /// <summary>
        /// The records whose properties equal the query's non-zero parameters (id names the id
        /// property, holderTypeId the DocumentHolderTypeId), with their date within fromDate and
        /// toDate. Parameters that name no property are left out.
        /// </summary>
        private List<JObject> Filter(Resource resource, NameValueCollection query)
        {
            IEnumerable<JObject> records = _store[resource.Path];
            foreach (var key in query.AllKeys.Where(k => k != null))
            {
                var value = query[key];
                if (value == "" || value == "0") continue;
                if (key.Equals("fromDate", StringComparison.OrdinalIgnoreCase))
                    records = records.Where(r => r.Value<DateTime>(resource.Date).Date >= Day(value));
                else if (key.Equals("toDate", StringComparison.OrdinalIgnoreCase))
                    records = records.Where(r => r.Value<DateTime>(resource.Date).Date <= Day(value));
                else
                {
                    var name = key.Equals("id", StringComparison.OrdinalIgnoreCase) ? resource.Id
                        : key.Equals("holderTypeId", StringComparison.OrdinalIgnoreCase) ? "DocumentHolderTypeId" : key;
                    records = records.Where(r => Field(r, name) == null || Same(Field(r, name), value));
                }
            }
            return records.ToList();
        }

        /// <summary>
        /// The record without its lines, as the condensed lists carry it.
        /// </summary>
        private static JObject Condense(JObject record)
        {
            var condensed = (JObject)record.DeepClone();
            foreach (var lines in condensed.Properties().Where(p => p.Value is JArray).ToList())
                lines.Remove();
            return condensed;
        }

        /// <summary>
        /// One report row per line of a field record (harvesting, bagging, survey, planting).
        /// </summary>
        private static IEnumerable<JObject> FieldRows(Resource resource, JObject r) =>
            Lines(r).Select(line => new JObject
            {
                ["ReferenceId"] = r[resource.Id], ["Document"] = r["BananaDocumentName"], ["Date"] = r[resource.Date],
                ["TeamNo"] = r["TeamName"], ["Area"] = line["BananaEntityName"], ["Location"] = r["PlantationName"],
                ["UnitParcela"] = r["UnitParcelaName"], ["Variety"] = r["VarietyName"], ["WeekBag"] = r["BananaWeek"],
                ["Quantity"] = Sum(line, "Qty"), ["UpperHandQty"] = Sum(line, "UpperHandQty"),
                ["LowerHandQty"] = Sum(line, "LowerHandQty"), ["BananaYear"] = r["BananaYear"],
                ["CalendarYear"] = r.Value<DateTime>(resource.Date).Year,
            });

        /// <summary>
        /// One report row per qualification of a personnel request, with its signatories by
        /// level.
        /// </summary>
        private static IEnumerable<JObject> PersonnelRows(JObject r)
        {
            var roles = new[] { "Reviewer", "Endorser", "Validator", "ApproverLevel1", "ApproverLevel2" };
            var items = r["PersonnelRequestItems"].Children<JObject>().DefaultIfEmpty(new JObject());
            foreach (var item in items)
            {
                var row = new JObject
                {
                    ["ReferenceNo"] = r["PersonnelRequestId"], ["Date"] = r["PersonnelRequestDate"], ["Company"] = r["CompanyName"],
                    ["Branch"] = r["BranchName"], ["Personnel"] = r["Quantity"], ["Position"] = r["JobName"],
                    ["Gender"] = r["Gender"], ["AgeLimit"] = $"{r["MinAge"]} - {r["MaxAge"]}",
                    ["Justification"] = r["Justification"], ["SequenceId"] = item["SequenceId"],
                    ["Qualification"] = item["Qualification"], ["RequestType"] = r["RequestType"],
                    ["EmploymentType"] = r["EmploymentType"], ["Rate"] = r["Salary"], ["PayType"] = r["RateType"],
                    ["RateRemark"] = r["StartingSalaryMemo"], ["EmployeeReplaced"] = r["ReplacedEmployee"],
                    ["Replacement"] = r["Replacement"], ["Requisitioner"] = r["RequesterName"], ["Remarks"] = r["RequestMemo"],
                    ["DateNeeded"] = r["RequiredDate"], ["UserId"] = r["UserId"],
                    ["Status"] = r.Value<DateTime?>("ApprovalDate") == null ? "Pending" : "Approved",
                };
                foreach (var signatory in r["PersonnelRequestSignatories"].Children<JObject>())
                {
                    var role = roles.ElementAtOrDefault((int)signatory["Level"] - 1);
                    if (role == null) continue;
                    row[role] = signatory["SignatoryName"];
                    row[role + "Position"] = signatory["PositionName"];
                    row[role + "SignDate"] = signatory["SignDate"];
                }
                yield return row;
            }
        }

        /// <summary>
        /// One utilization row per harvesting trip.
        /// </summary>
        private JObject Utilization(JObject r)
        {
            var equipment = _store["transportation-equipments"].FirstOrDefault(e => Same(e["EquipmentId"], r["EquipmentId"]?.ToString()));
            var row = new JObject
            {
                ["TripTicketNo"] = r["TripId"], ["Date"] = r["HarvestingDate"], ["Location"] = r["PlantationName"],
                ["TeamName"] = r["TeamName"], ["TripNo"] = r["TripNo"], ["Equipment"] = r["TransportationEquipmentName"],
                ["Trailer"] = r["TrailerName"], ["Contractor"] = equipment?["ContractorName"], ["ManPower"] = r["ManCount"],
                ["FormalinQty"] = r["FormalinQty"], ["DowecideQty"] = r["DowecideQty"],
                ["Quantity"] = Lines(r).Sum(l => Sum(l, "NoTagQty")), ["RejectedQty"] = Lines(r).Sum(l => Sum(l, "RejectedQty")),
                ["Operator"] = r["OperatorName"], ["Activity"] = r["ActivityId"], ["Variety"] = r["VarietyName"],
                ["OtherAdjustmentRemarks"] = r["TripItemMemo"], ["GuardHouseIn"] = Time(r["GuardIn"]),
                ["GuardHouseOut"] = Time(r["GuardOut"]),
            };
            foreach (var name in TripTimes) row[name] = Time(r[name]);
            return row;
        }

        private static Resource Find(string path) => Resources.FirstOrDefault(r => r.Path == path);

        private static IEnumerable<JObject> Lines(JObject r) =>
            r.Properties().Select(p => p.Value).OfType<JArray>().SelectMany(a => a.Children<JObject>());

        private static int Sum(JObject line, string suffix) =>
            line.Properties().Where(p => p.Name.EndsWith(suffix) && p.Value.Type == JTokenType.Integer).Sum(p => (int)p.Value);

        private static string Time(JToken t) =>
            t == null || t.Type == JTokenType.Null ? null : t.Value<DateTime>().ToString("HH:mm");

        private static JToken Field(JObject r, string name) => r.GetValue(name, StringComparison.OrdinalIgnoreCase);

        private static bool Same(JToken t, string value) =>
            t != null && string.Equals(t.ToString(), value, StringComparison.OrdinalIgnoreCase);

        private static DateTime Day(string value) =>
            DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var day) ? day.Date : throw new BadRequestException();

        private static string BearerToken(HttpListenerRequest request)
        {
            var header = request.Headers["Authorization"] ?? "";
            return header.StartsWith("Bearer ") ? header.Substring(7) : "";
        }

        private static JObject ReadBody(HttpListenerRequest request, Type dto)
        {
            try
            {
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    var body = JObject.Parse(reader.ReadToEnd());
                    if (dto != null) body.ToObject(dto);
                    return body;
                }
            }
            catch (Exception)
            {
                throw new BadRequestException();
            }
        }

        private static (int, object) Ok(object body) => (200, body);

        private static (int, object) Found(object body) => body == null ? NotFound : Ok(body);

        private static (int, object) NotFound => (404, Error("The requested resource was not found."));

        private static object Error(string message) => new { error = message };

        private class BadRequestException : Exception
        {
        }
    }
}
