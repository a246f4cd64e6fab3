/*
 * Fluent builder that fills a shared FieldLossSurveyBuild. Setter methods write single fields of
 * its FieldLossSurvey DTO, and With methods load lookup lists from the injected services. Every
 * method returns the same builder, so calls can be chained in any order. Each With method blocks
 * until its service call completes, so a chain runs its requests one after another. The implicit
 * conversion inherited from FieldLossSurveyBuilder turns the finished chain back into the build
 * object.
 */
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.BananaManagement.FieldLossSurvey.Builders
{
    /// <summary>
    /// Derives from FieldLossSurveyBuilder so that the implicit conversion to FieldLossSurveyBuild,
    /// and the Survey property, also apply at the end of a chain. The base class's service fields
    /// are private, so the services and token are kept again here.
    /// </summary>
    public class FieldLossSurveyApplicationBuilder : FieldLossSurveyBuilder
    {
        private readonly IUnitParcelaService _unitParcelaService;
        private readonly IFieldLossSurveyService _fieldLossSurveyService;
        private readonly IVarietyService _varietyService;
        private readonly IBananaEntityService _bananaEntityService;
        private readonly IBananaPeriodService _bananaPeriodService;
        private readonly IPlantationScopeService _plantationScopeService;

        private readonly string _authToken;

        public FieldLossSurveyApplicationBuilder(FieldLossSurveyBuild fieldLossSurveyBuild, IFieldLossSurveyService fieldLossSurveyService, IUnitParcelaService unitParcelaService,
            IVarietyService varietyService, IBananaEntityService bananaEntityService, IBananaPeriodService bananaPeriodService,
            IPlantationScopeService plantationScopeService, string authToken) : base(fieldLossSurveyService, unitParcelaService, varietyService, 
                bananaEntityService, bananaPeriodService, plantationScopeService, authToken)
        {
            // Replaces the fresh build created by the base field initializer with the one handed
            // in. Builders obtained from the same FieldLossSurveyBuilder.Survey therefore all
            // write into one object.
            this.fieldLossSurveyBuild = fieldLossSurveyBuild;

            _fieldLossSurveyService = fieldLossSurveyService;
            _unitParcelaService = unitParcelaService;
            _varietyService = varietyService;
            _bananaEntityService = bananaEntityService;
            _bananaPeriodService = bananaPeriodService;
            _plantationScopeService = plantationScopeService;

            _authToken = authToken;                 
        }

        public FieldLossSurveyApplicationBuilder WithSurveyId(int id)
        {
            fieldLossSurveyBuild.FieldLossSurvey.FieldLossSurveyId = id;
            return this;
        }

        /// <summary>
        /// Like the other setters, this overwrites a single property of the DTO and leaves the rest
        /// untouched.
        /// </summary>
        public FieldLossSurveyApplicationBuilder On(DateTime surveyDate)
        {
            fieldLossSurveyBuild.FieldLossSurvey.FieldLossSurveyDate = surveyDate;
            return this;
        }

        public FieldLossSurveyApplicationBuilder AtPlantation(int plantationId)
        {
            fieldLossSurveyBuild.FieldLossSurvey.PlantationId = plantationId;
            return this;
        }

        /// <summary>
        /// The id and name overloads set separate properties, and neither clears or checks the
        /// other. A caller wanting both id and name must call both overloads.
        /// </summary>
        public FieldLossSurveyApplicationBuilder AtPlantation(string plantation)
        {
            fieldLossSurveyBuild.FieldLossSurvey.PlantationName = plantation;
            return this;
        }

        public FieldLossSurveyApplicationBuilder AtUnitParcela(int unitParcelaId)
        {
            fieldLossSurveyBuild.FieldLossSurvey.UnitParcelaId = unitParcelaId;
            return this;
        }

        public FieldLossSurveyApplicationBuilder AtUnitParcela(string unitParcela)
        {
            fieldLossSurveyBuild.FieldLossSurvey.UnitParcelaName = unitParcela;
            return this;
        }

        public FieldLossSurveyApplicationBuilder HasVariety(int varietyId)
        {
            fieldLossSurveyBuild.FieldLossSurvey.VarietyId = varietyId;
            return this;
        }

        public FieldLossSurveyApplicationBuilder HasVariety(string variety)
        {
            fieldLossSurveyBuild.FieldLossSurvey.VarietyName = variety;
            return this;
        }

        /// <summary>
        /// The plantation id is taken from this argument, not from FieldLossSurvey.PlantationId.
        /// AtPlantation does not feed this call.
        /// </summary>
        public FieldLossSurveyApplicationBuilder WithPlantationUnitParcelaList(int plantationId)
        {
            // Task.Run starts the service call on a thread-pool thread, so its continuations do
            // not need the caller's synchronization context. Blocking on Result from a WinForms UI
            // thread therefore does not wait on a context that is itself blocked. Disposing the
            // task is allowed because Result only returns or throws once it has completed.
            using (var serviceTask = Task.Run(() => _plantationScopeService.GetPlantationUnitParcelasAsync(plantationId, _authToken)))
            {
                try
                {
                    // ToList copies the result into a new List that replaces the empty collection
                    // made by the FieldLossSurveyBuild constructor. A null result makes ToList
                    // throw inside the try block.
                    fieldLossSurveyBuild.PlantationUnitParcelas = serviceTask.Result.ToList();
                }
                catch (Exception ex)
                {
                    // Result wraps a failed call in AggregateException. The new Exception
                    // therefore carries that aggregate's message, and neither the original
                    // exception nor its stack trace is attached.
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        public FieldLossSurveyApplicationBuilder WithUnitParcelaList()
        {
            using (var serviceTask = Task.Run(() => _unitParcelaService.GetUnitParcelasAsync(_authToken)))
            {
                try
                {
                    fieldLossSurveyBuild.UnitParcelas = serviceTask.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        public FieldLossSurveyApplicationBuilder WithVarietyList()
        {
            using (var serviceTask = Task.Run(() => _varietyService.GetVarietiesAsync(_authToken)))
            {
                try
                {
                    fieldLossSurveyBuild.Varieties = serviceTask.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        public FieldLossSurveyApplicationBuilder WithPlantationBananaEntityList(int plantationId)
        {
            using (var serviceTask = Task.Run(() => _plantationScopeService.GetPlantationBananaEntitiesAsync(plantationId, _authToken)))
            {
                try
                {
                    fieldLossSurveyBuild.PlantationBananaEntities = serviceTask.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        public FieldLossSurveyApplicationBuilder WithBananaEntityList()
        {
            using (var serviceTask = Task.Run(() => _bananaEntityService.GetBananaEntities(_authToken)))
            {
                try
                {
                    fieldLossSurveyBuild.BananaEntities = serviceTask.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        public FieldLossSurveyApplicationBuilder WithBananaPeriodList()
        {
            using (var serviceTask = Task.Run(() => _bananaPeriodService.GetBananaPeriodsAsync(_authToken)))
            {
                try
                {
                    fieldLossSurveyBuild.BananaPeriods = serviceTask.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        public FieldLossSurveyApplicationBuilder WithBananaWorkingPeriod()
        {
            // A single DTO rather than a list. It is stored as returned without ToList, so a null
            // result leaves BananaWorkingPeriod null.
            using (var serviceTask = Task.Run(() => _bananaPeriodService.GetBananaWorkingPeriodAsync(_authToken)))
            {
                try
                {
                    fieldLossSurveyBuild.BananaWorkingPeriod = serviceTask.Result;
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
