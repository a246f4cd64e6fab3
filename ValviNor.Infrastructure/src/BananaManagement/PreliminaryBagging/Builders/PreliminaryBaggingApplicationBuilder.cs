/*
 * Fills a shared PreliminaryBaggingBuild through chained calls. Setter methods write single fields
 * into its PreliminaryBagging DTO, and loader methods fetch lookup lists from the injected
 * services and store them on the build. Every method returns the same builder, so calls chain in
 * any order, and nothing checks that an id and its matching name agree. Each loader blocks the
 * calling thread until its service call finishes, so a chain's fetches run one after another. The
 * build object comes from a PreliminaryBaggingBuilder, and the caller reads the result through
 * that builder's implicit conversion.
 */
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PreliminaryBagging.Interfaces;
using ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.BananaManagement.PreliminaryBagging.Builders
{
    /// <summary>
    /// Deriving from the builder lets a chain be converted implicitly to PreliminaryBaggingBuild,
    /// which yields the same shared build object.
    /// </summary>
    public class PreliminaryBaggingApplicationBuilder : PreliminaryBaggingBuilder
    {
        /// <summary>
        /// The base class keeps these services and the token private, so this class holds its own
        /// copies for its loader methods.
        /// </summary>
        private readonly IPreliminaryBaggingService _preliminaryBaggingService;
        private readonly IUnitParcelaService _unitParcelaService;
        private readonly IVarietyService _varietyService;
        private readonly IBananaEntityService _bananaEntityService;
        private readonly IBananaPeriodService _bananaPeriodService;
        private readonly IPlantationScopeService _plantationScopeService;
        private readonly string _authToken;
        public PreliminaryBaggingApplicationBuilder(
            PreliminaryBaggingBuild preliminaryBaggingBuild,
            IPreliminaryBaggingService preliminaryBaggingService,
            IUnitParcelaService unitParcelaService,
            IVarietyService varietyService,
            IBananaEntityService bananaEntityService,
            IBananaPeriodService bananaPeriodService,
            IPlantationScopeService plantationScopeService,
            string authToken
        ) : base(preliminaryBaggingService, unitParcelaService, varietyService, 
                bananaEntityService, bananaPeriodService, plantationScopeService, authToken) 
        {
            // The base field initializer has already created a fresh build. Replacing it with the
            // passed instance makes every write land on the object owned by the creating builder,
            // so results stay visible through that builder.
            this.preliminaryBaggingBuild = preliminaryBaggingBuild;
            _preliminaryBaggingService = preliminaryBaggingService;
            _unitParcelaService = unitParcelaService;
            _varietyService = varietyService;
            _bananaEntityService = bananaEntityService;
            _bananaPeriodService = bananaPeriodService;
            _plantationScopeService = plantationScopeService;
            _authToken = authToken;
        }
        public PreliminaryBaggingApplicationBuilder WithBaggingId(int id)
        {
            this.preliminaryBaggingBuild.PreliminaryBagging.PreliminaryBaggingId = id;
            return this;
        }
        public PreliminaryBaggingApplicationBuilder On(DateTime date)
        {
            this.preliminaryBaggingBuild.PreliminaryBagging.PreliminaryBaggingDate = date;
            return this;
        }
        /// <summary>
        /// AtPlantation, AtUnitParcela and HasVariety each have an int overload that sets the id
        /// and a string overload that sets the name. The two overloads are independent: setting one
        /// leaves the other unchanged, and neither looks up the other.
        /// </summary>
        public PreliminaryBaggingApplicationBuilder AtPlantation(int plantationId)
        {
            this.preliminaryBaggingBuild.PreliminaryBagging.PlantationId = plantationId;
            return this;
        }
        public PreliminaryBaggingApplicationBuilder AtPlantation(string plantation)
        {
            this.preliminaryBaggingBuild.PreliminaryBagging.PlantationName = plantation;
            return this;
        }
        public PreliminaryBaggingApplicationBuilder AtUnitParcela(int unitParcelaId)
        {
            this.preliminaryBaggingBuild.PreliminaryBagging.UnitParcelaId = unitParcelaId;
            return this;
        }
        public PreliminaryBaggingApplicationBuilder AtUnitParcela(string unitParcela)
        {
            this.preliminaryBaggingBuild.PreliminaryBagging.UnitParcelaName = unitParcela;
            return this;
        }
        public PreliminaryBaggingApplicationBuilder HasVariety(int varietyId)
        {
            this.preliminaryBaggingBuild.PreliminaryBagging.VarietyId = varietyId;
            return this;
        }
        public PreliminaryBaggingApplicationBuilder HasVariety(string variety)
        {
            this.preliminaryBaggingBuild.PreliminaryBagging.VarietyName = variety;
            return this;
        }

        /// <summary>
        /// Takes the plantation id as an argument instead of reading PlantationId from the DTO, so
        /// AtPlantation need not be called first and the two values can differ.
        /// </summary>
        public PreliminaryBaggingApplicationBuilder WithPlantationUnitParcelaList(int plantationId)
        {
            // Task.Run starts the async service call on the thread pool and unwraps it to a task
            // of its result, then Result blocks here until that task completes.
            using (var task = Task.Run(() => 
            _plantationScopeService.GetPlantationUnitParcelasAsync(plantationId, _authToken)))
            {
                try
                {
                    // ToList copies the returned sequence into a new list that replaces, rather
                    // than extends, whatever the collection held before. A null result makes
                    // ToList throw inside the try.
                    preliminaryBaggingBuild.PlantationUnitParcelas = task.Result.ToList();
                }
                catch (Exception ex)
                {
                    // A failed call surfaces through Result as an AggregateException. It is
                    // rethrown as a plain Exception carrying only that message, so the original
                    // exception type and stack trace do not reach the caller.
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }
        public PreliminaryBaggingApplicationBuilder WithUnitParcelaList()
        {
            var task = Task.Run(() =>
            _unitParcelaService.GetUnitParcelasAsync(_authToken));
            try
            {
                preliminaryBaggingBuild.UnitParcelas = task.Result.ToList();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return this;
        }
        public PreliminaryBaggingApplicationBuilder WithVarietyList()
        {
            using (var task = Task.Run(() =>
            _varietyService.GetVarietiesAsync(_authToken)))
            {
                try
                {
                    preliminaryBaggingBuild.Varieties = task.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        /// <summary>
        /// Plantation-scoped items are stored as PlantationScopeItemDto, a different type from the
        /// BananaEntityDto list that WithBananaEntityList loads.
        /// </summary>
        public PreliminaryBaggingApplicationBuilder WithPlantationBananaEntityList(int plantationId)
        {
            using (var task = Task.Run(() =>
            _plantationScopeService.GetPlantationBananaEntitiesAsync(plantationId, _authToken)))
            {
                try
                {
                    preliminaryBaggingBuild.PlantationBananaEntities = task.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            return this;
        }
        public PreliminaryBaggingApplicationBuilder WithBananaEntityList()
        {
            using (var task = Task.Run(() =>
            _bananaEntityService.GetBananaEntities(_authToken)))
            {
                try
                {
                    preliminaryBaggingBuild.BananaEntities = task.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }
        
        public PreliminaryBaggingApplicationBuilder WithBananaPeriodList()
        {
            using (var task = Task.Run(() =>
            _bananaPeriodService.GetBananaPeriodsAsync(_authToken)))
            {
                try
                {
                    preliminaryBaggingBuild.BananaPeriods = task.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }
        /// <summary>
        /// Stores one period rather than a list. BananaPeriodWorkingPeriod stays null until this
        /// runs, because the build's constructor does not create it.
        /// </summary>
        public PreliminaryBaggingApplicationBuilder WithBananaWorkingPeriod()
        {
            using (var task = Task.Run(() =>
            _bananaPeriodService.GetBananaWorkingPeriodAsync(_authToken)))
            {
                try
                {
                    preliminaryBaggingBuild.BananaPeriodWorkingPeriod = task.Result;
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
