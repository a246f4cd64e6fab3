/*
 * Fills in a FinalBaggingBuild through chained calls. Setter methods write ids, names and a date
 * onto its FinalBagging DTO. Loader methods call the injected services with the stored auth token
 * and store the lists or working period they return. Every method returns the same builder, so
 * calls can come in any order, and repeating a call replaces the earlier value. The build object
 * comes in through the constructor and is shared with the FinalBaggingBuilder that created this
 * builder; as a subclass of that builder, this one also converts implicitly to the same build.
 */
namespace ValviNor.Infrastructure.BananaManagement.FinalBagging.Builders
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;

    using ValviNor.Infrastructure.BananaManagement.FinalBagging.Interfaces;
    using ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces;
    using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
    using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
    using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
    using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;

    public class FinalBaggingApplicationBuilder : FinalBaggingBuilder
    {
        /// <summary>
        /// The base class keeps its service fields private, so this subclass holds its own
        /// references to the same services and token for the loaders below.
        /// </summary>
        private readonly IFinalBaggingService _finalBaggingService;
        private readonly IUnitParcelaService _unitParcelaService;
        private readonly IVarietyService _varietyService;
        private readonly IBananaEntityService _bananaEntityService;
        private readonly IBananaPeriodService _bananaPeriodService;
        private readonly IPlantationScopeService _plantationScopeService;
        private readonly string _authToken;

        public FinalBaggingApplicationBuilder(FinalBaggingBuild finalBaggingBuild, IFinalBaggingService finalBaggingService, IUnitParcelaService unitParcelaService
            , IVarietyService varietyService, IBananaEntityService bananaEntityService, IBananaPeriodService bananaPeriodService, IPlantationScopeService plantationScopeService
            , string authToken)
            : base(finalBaggingService, unitParcelaService, varietyService, bananaEntityService, bananaPeriodService, plantationScopeService, authToken)
        {
            // This overwrites the empty build that the base field initializer created; without it,
            // every change made here would land on an object no caller can reach.
            this.finalBaggingBuild = finalBaggingBuild;
            _finalBaggingService = finalBaggingService;
            _unitParcelaService = unitParcelaService;
            _varietyService = varietyService;
            _bananaEntityService = bananaEntityService;
            _bananaPeriodService = bananaPeriodService;
            _plantationScopeService = plantationScopeService;
            _authToken = authToken;
        }

        /// <summary>
        /// Sets the baggingid.
        /// </summary>
        /// <param name="id">The baggingid.</param>
        /// <returns></returns>
        public FinalBaggingApplicationBuilder WithBaggingId(int id)
        {
            // The id is stored as given; nothing rejects zero or a negative value.
            this.finalBaggingBuild.FinalBagging.FinalBaggingId = id;
            return this;
        }

        /// <summary>
        /// Sets the date.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        public FinalBaggingApplicationBuilder On(DateTime date)
        {
            this.finalBaggingBuild.FinalBagging.FinalBaggingDate = date;
            return this;
        }
        
        /// <summary>
        /// Sets the plantationid.
        /// </summary>
        /// <param name="id">The plantationid.</param>
        /// <returns></returns>
        public FinalBaggingApplicationBuilder AtPlantation(int id)
        {
            // The id and name overloads set separate fields, so setting PlantationId leaves
            // PlantationName as it was, and the reverse.
            this.finalBaggingBuild.FinalBagging.PlantationId = id;
            return this;
        }

        /// <summary>
        /// Sets the Plantation.
        /// </summary>
        /// <param name="plantation">The plantation.</param>
        /// <returns></returns>
        public FinalBaggingApplicationBuilder AtPlantation(string plantation)
        {
            this.finalBaggingBuild.FinalBagging.PlantationName = plantation;
            return this;
        }

        /// <summary>
        /// Sets the unitparcelaid.
        /// </summary>
        /// <param name="id">The unitparcelaid.</param>
        /// <returns></returns>
        public FinalBaggingApplicationBuilder AtUnitParcela(int id)
        {
            this.finalBaggingBuild.FinalBagging.UnitParcelaId = id;
            return this;
        }

        /// <summary>
        /// Sets the UnitParcela.
        /// </summary>
        /// <param name="unitParcela">The unitParcela.</param>
        /// <returns></returns>
        public FinalBaggingApplicationBuilder AtUnitParcela(string unitParcela)
        {
            this.finalBaggingBuild.FinalBagging.UnitParcelaName = unitParcela;
            return this;
        }

        /// <summary>
        /// Sets the varietyid.
        /// </summary>
        /// <param name="id">The varietyid.</param>
        /// <returns></returns>
        public FinalBaggingApplicationBuilder HasVariety(int id)
        {
            // Only the id is set; VarietyName is not looked up in the Varieties list, so id and
            // name can disagree unless the caller sets both.
            finalBaggingBuild.FinalBagging.VarietyId = id;
            return this;
        }

        /// <summary>
        /// Sets the Variety.
        /// </summary>
        /// <param name="variety">The variety.</param>
        /// <returns></returns>
        public FinalBaggingApplicationBuilder HasVariety(string variety)
        {
            this.finalBaggingBuild.FinalBagging.VarietyName = variety;
            return this;
        }
        
        /// <summary>
        /// Sets the plantation unit parcela list.
        /// </summary>
        /// <param name="plantationId">The plantationid.</param>
        /// <returns></returns>
        public FinalBaggingApplicationBuilder WithPlantationUnitParcelaList(int plantationId)
        {
            // Task.Run starts the service call on the thread pool and unwraps the task it returns,
            // so .Result below blocks this thread until the call finishes. The plantationId comes
            // from the argument, not from the PlantationId set by AtPlantation.
            var taskResult = Task.Run(() => _plantationScopeService.GetPlantationUnitParcelasAsync(plantationId, _authToken));
            try
            {
                // ToList copies the result into a new list that replaces the whole collection. A
                // null result makes ToList throw ArgumentNullException, which the catch turns into
                // a plain Exception.
                finalBaggingBuild.PlantationUnitParcelas = taskResult.Result.ToList();
                return this;
            }
            catch (Exception ex)
            {
                // A failed call surfaces from .Result as an AggregateException. Only its Message
                // is carried into the new Exception; the caught exception is not attached as inner
                // exception.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Sets the unit parcela list.
        /// </summary>
        /// <returns></returns>
        public FinalBaggingApplicationBuilder WithUnitParcelaList()
        {
            // This uses the same fetch-and-block steps, but the call takes only the token and no
            // plantation id.
            var taskResult = Task.Run(() => _unitParcelaService.GetUnitParcelasAsync(_authToken));
            try
            {
                finalBaggingBuild.UnitParcelas = taskResult.Result.ToList();
                return this;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Sets the variety list.
        /// </summary>
        /// <returns></returns>
        public FinalBaggingApplicationBuilder WithVarietyList()
        {
            // The using block disposes the task after .Result has waited for it to finish, which
            // Task.Dispose requires; this also holds when the catch rethrows.
            using (var taskResult = Task.Run(() => _varietyService.GetVarietiesAsync(_authToken)))                
            {
                try
                {
                    finalBaggingBuild.Varieties = taskResult.Result.ToList();                    
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        /// <summary>
        /// Sets the plantationbananaentity list.
        /// </summary>
        /// <param name="plantationId">The plantationid.</param>
        /// <returns></returns>
        public FinalBaggingApplicationBuilder WithPlantationBananaEntityList(int plantationId)
        {
            // The results go into PlantationBananaEntities, typed as PlantationScopeItemDto, which
            // is kept apart from the BananaEntities list filled by WithBananaEntityList.
            using (var taskResult = Task.Run(() => _plantationScopeService.GetPlantationBananaEntitiesAsync(plantationId, _authToken)))
            {
                try
                {
                    finalBaggingBuild.PlantationBananaEntities = taskResult.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        /// <summary>
        /// Sets bananaentity list.
        /// </summary>
        /// <returns></returns>
        public FinalBaggingApplicationBuilder WithBananaEntityList()
        {
            // Task.Run either returns the lambda's value or unwraps a returned task, so .Result is
            // the collection whichever GetBananaEntities returns.
            using (var taskResult = Task.Run(() => _bananaEntityService.GetBananaEntities(_authToken)))
            {
                try
                {
                    finalBaggingBuild.BananaEntities = taskResult.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        /// <summary>
        /// Sets banana period list.
        /// </summary>
        /// <returns></returns>
        public FinalBaggingApplicationBuilder WithBananaPeriodList()
        {
            // The full period list and the working period come from separate calls, and loading
            // one leaves the other untouched.
            using (var taskResult = Task.Run(() => _bananaPeriodService.GetBananaPeriodsAsync(_authToken)))
            {
                try
                {
                    finalBaggingBuild.BananaPeriods = taskResult.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        /// <summary>
        /// Sets the working banana period .
        /// </summary>
        /// <returns></returns>
        public FinalBaggingApplicationBuilder WithBananaWorkingPeriod()
        {
            using (var taskResult = Task.Run(() => _bananaPeriodService.GetBananaWorkingPeriodAsync(_authToken)))
            {
                try
                {
                    // No ToList runs here, so a null result is stored as is. BananaWorkingPeriod
                    // is also null before this method runs, because the FinalBaggingBuild
                    // constructor never sets it.
                    finalBaggingBuild.BananaWorkingPeriod = taskResult.Result;
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }
    }
}
