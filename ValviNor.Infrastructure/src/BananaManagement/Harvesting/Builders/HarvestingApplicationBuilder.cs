/*
 * Fluent builder that fills a shared HarvestingBuild with the harvesting record's fields and with
 * reference lists loaded from the injected services. Setter methods write into the Harvesting DTO
 * held by the build, and each With... method makes one blocking service call and replaces the
 * matching property with the result. All methods return this same instance, so a caller chains
 * them in any order, and repeating a With... call fetches again and overwrites. Calls run one
 * after another, so a chain that loads many lists costs one round trip per list.
 */
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.LogisticsManagement.Dtos;
using ValviNor.Infrastructure.BananaManagement.Activity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Harvesting.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Teams.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
using ValviNor.Infrastructure.LogisticsManagement.Operator.Interfaces;
using ValviNor.Infrastructure.LogisticsManagement.Trailer.Interfaces;
using ValviNor.Infrastructure.LogisticsManagement.TransportationEquipment.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.BananaManagement.Harvesting.Builders
{
    public class HarvestingApplicationBuilder : HarvestingBuilder
    {
        /// <summary>
        /// Held here for the With... methods; the same references are also passed to the base
        /// constructor.
        /// </summary>
        private readonly IHarvestingService _harvestingService;
        private readonly IVarietyService _varietyService;
        private readonly IBananaEntityService _bananaEntityService;
        private readonly IBananaPeriodService _bananaPeriodService;
        private readonly IPlantationScopeService _plantationScopeService;
        private readonly IActivityService _activityService;
        private readonly IOperatorService _operatorService;
        private readonly ITransportationEquipmentService _equipmentService;
        private readonly ITrailerService _trailerService;
        private readonly ITeamService _teamService;
        private readonly string _authToken;

        /// <summary>
        /// As in the other application builders, the base constructor creates its own build, which
        /// this constructor then replaces with the caller's shared instance.
        /// </summary>
        public HarvestingApplicationBuilder(
            HarvestingBuild harvestingBuild,
            IHarvestingService harvestingService,
            IVarietyService varietyService,
            IBananaEntityService bananaEntityService,
            IBananaPeriodService bananaPeriodService,
            IPlantationScopeService plantationScopeService,
            IActivityService activityService,
            IOperatorService operatorService,
            ITransportationEquipmentService equipmentService,
            ITrailerService trailerService,
            ITeamService teamService,
            string authToken)
            : base(harvestingService, varietyService, bananaEntityService, bananaPeriodService, plantationScopeService, activityService, operatorService, equipmentService, trailerService, teamService, authToken)
        {
            this.harvestingBuild = harvestingBuild;
            _harvestingService = harvestingService;
            _varietyService = varietyService;
            _bananaEntityService = bananaEntityService;
            _bananaPeriodService = bananaPeriodService;
            _plantationScopeService = plantationScopeService;
            _activityService = activityService;
            _operatorService = operatorService;
            _equipmentService = equipmentService;
            _trailerService = trailerService;
            _teamService = teamService;
            _authToken = authToken;
        }

        /// <summary>
        /// Sets only the id; nothing is fetched for it, and a second call overwrites the first.
        /// </summary>
        public HarvestingApplicationBuilder WithHarvestingId(int id)
        {
            harvestingBuild.Harvesting.HarvestingId = id;
            return this;
        }
        public HarvestingApplicationBuilder On(DateTime harvestingDate)
        {
            // Stores the DateTime exactly as given, with its time of day and Kind unchanged.
            harvestingBuild.Harvesting.HarvestingDate = harvestingDate;
            return this;
        }
        /// <summary>
        /// The int and string overloads write different fields, PlantationId or PlantationName, and
        /// never keep them in step, so a caller that wants both must call both.
        /// </summary>
        public HarvestingApplicationBuilder AtPlantation(int plantationId)
        {
            harvestingBuild.Harvesting.PlantationId = plantationId;
            return this;
        }
        public HarvestingApplicationBuilder AtPlantation(string plantation)
        {
            harvestingBuild.Harvesting.PlantationName = plantation;
            return this;
        }
        public HarvestingApplicationBuilder HasVariety(int varietyId)
        {
            // As with the plantation overloads, the variety id and the variety name are stored
            // independently of each other.
            harvestingBuild.Harvesting.VarietyId= varietyId;
            return this;
        }
        public HarvestingApplicationBuilder HasVariety(string variety)
        {
            harvestingBuild.Harvesting.VarietyName = variety;
            return this;
        }
        public HarvestingApplicationBuilder WithVarietyList()
        {
            // Task.Run runs the async call on the thread pool without the caller's synchronization
            // context, and Result blocks until it finishes, so the list is stored before the
            // method returns; every With... method below follows this pattern.
            using (Task<List<VarietyDto>> taskVarietyList = Task.Run(async () => await _varietyService.GetVarietiesAsync(_authToken)))
            {
                try
                {
                    // A failure comes out of Result as an AggregateException; the catch rethrows
                    // it as a plain Exception carrying only that message, so callers lose the
                    // original exception type and stack trace.
                    harvestingBuild.Varieties = taskVarietyList.Result.ToList();
                }
                catch (Exception E)
                { throw new Exception(E.Message); }
            }
            return this;
        }
        public HarvestingApplicationBuilder WithPlantationBananaEntityList(int plantationId)
        {
            // Uses the plantationId argument, not Harvesting.PlantationId, so a preceding
            // AtPlantation call has no effect on which plantation is loaded.
            using (Task<List<PlantationScopeItemDto>> taskPlantationBananaEntityList = Task.Run(async () => await _plantationScopeService.GetPlantationBananaEntitiesAsync(plantationId, _authToken)))
            {
                try
                {
                    // ToList copies the service's list into a new List before it replaces the
                    // previous collection; a null result would throw inside the try and be
                    // rethrown as a plain Exception.
                    harvestingBuild.PlantationBananaEntities = taskPlantationBananaEntityList.Result.ToList();
                }
                catch (Exception E)
                { throw new Exception(E.Message); }
            }
            return this;
        }
        public HarvestingApplicationBuilder WithBananaEntityList()
        {
            // Follows the same blocking pattern around the service's GetBananaEntities call, which
            // is awaited like the others.
            using (Task<List<BananaEntityDto>> taskBananaEntityList = Task.Run(async () => await _bananaEntityService.GetBananaEntities(_authToken)))
            {
                try
                {
                    harvestingBuild.BananaEntities = taskBananaEntityList.Result.ToList();
                }
                catch (Exception E)
                { throw new Exception(E.Message); }
            }
            return this;
        }        
        public HarvestingApplicationBuilder WithActivityList()
        {
            using (Task<List<ActivityDto>> taskActivityList = Task.Run(async () => await _activityService.GetActivitiesAsync(_authToken)))
            {
                try
                {
                    // Each list method replaces the property as a whole rather than appending, so
                    // items from an earlier call are dropped.
                    harvestingBuild.Activities = taskActivityList.Result.ToList();
                }
                catch (Exception E)
                { throw new Exception(E.Message); }
            }
            return this;
        }
        public HarvestingApplicationBuilder WithOperatorList()
        {
            using (Task<List<OperatorDto>> taskOperatorList = Task.Run(async () => await _operatorService.GetOperatorsAsync(_authToken)))
            {
                try
                {
                    // The token captured at construction is reused for every call, and this
                    // builder never refreshes it.
                    harvestingBuild.Operators = taskOperatorList.Result.ToList();
                }
                catch (Exception E)
                { throw new Exception(E.Message); }
            }
            return this;
        }
        public HarvestingApplicationBuilder WithTransportEquipmentList()
        {
            using (Task<List<TransportationEquipmentDto>> taskTransportEquList = Task.Run(async () => await _equipmentService.GetTransportationEquipmentAsync(_authToken)))
            {
                try
                {
                    harvestingBuild.TransportationEquipment = taskTransportEquList.Result.ToList();
                }
                catch (Exception E)
                { throw new Exception(E.Message); }
            }
            return this;
        }
        public HarvestingApplicationBuilder WithTrailerList()
        {
            using (Task<List<TrailerDto>> taskTrailerList = Task.Run(async () => await _trailerService.GetTrailersAsync(_authToken)))
            {
                try
                {
                    harvestingBuild.Trailers = taskTrailerList.Result.ToList();
                }
                catch (Exception E)
                { throw new Exception(E.Message); }
            }
            return this;
        }
        public HarvestingApplicationBuilder WithPlantationTeamList(int plantationId)
        {
            // As in WithPlantationBananaEntityList, the plantation comes only from the argument;
            // WithTeamList below loads unfiltered teams into a separate property, so both lists
            // can be on the build at once.
            using (Task<List<PlantationTeamDto>> taskPlantationTeamList = Task.Run(async () => await _teamService.GetPlantationTeamsAsync(plantationId, _authToken)))
            {
                try
                {
                    harvestingBuild.PlantationTeams = taskPlantationTeamList.Result.ToList();
                }
                catch (Exception E)
                { throw new Exception(E.Message); }
            }
            return this;
        }
        public HarvestingApplicationBuilder WithTeamList()
        {
            using (Task<List<TeamDto>> taskTeamList = Task.Run(async () => await _teamService.GetTeamsAsync(_authToken)))
            {
                try
                {
                    // Stores every team GetTeamsAsync returns, whatever plantation is set on the
                    // record.
                    harvestingBuild.Teams = taskTeamList.Result.ToList();
                }
                catch (Exception E)
                { throw new Exception(E.Message); }
            }
            return this;
        }
        public HarvestingApplicationBuilder WithBananaPeriodList()
        {
            // Loads the full period list into BananaPeriods; WithBananaWorkingPeriod below asks
            // the same service for a single period and stores it separately.
            using (Task<List<BananaPeriodDto>> taskBananaPeriodList = Task.Run(async () => await _bananaPeriodService.GetBananaPeriodsAsync(_authToken)))
            {
                try
                {
                    harvestingBuild.BananaPeriods = taskBananaPeriodList.Result.ToList();
                }
                catch (Exception E)
                { throw new Exception(E.Message); }
            }
            return this;
        }
        public HarvestingApplicationBuilder WithBananaWorkingPeriod()
        {
            using (Task<BananaPeriodDto> taskWorkingPeriod = Task.Run(async () => await _bananaPeriodService.GetBananaWorkingPeriodAsync(_authToken)))
            {
                try
                {
                    // The single period is stored as returned, null included, with no ToList copy.
                    harvestingBuild.BananaWorkingPeriod = taskWorkingPeriod.Result;
                }
                catch (Exception E)
                { throw new Exception(E.Message); }
            }
            return this;
        }
    }
}
