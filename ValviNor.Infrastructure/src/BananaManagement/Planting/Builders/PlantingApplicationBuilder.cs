/*
 * Fills a caller-supplied PlantingBuild through chained calls: setters write ids, names and a date
 * onto its Planting DTO, and loader methods fill its lookup collections and its single working
 * period. Each lookup comes in three forms: a blocking one that runs the service call on the
 * thread pool and waits for it, an async one that retries the service call under a Polly policy,
 * and a Local one that takes data the caller already holds. Every service call carries the auth
 * token given at construction. Each method returns the same builder instance, so calls chain in
 * any order, and a later call on the same target overwrites the earlier value.
 */
using ValviNor.Core.BananaManagement.Dtos;
using ValviNor.Core.BananaManagement.Planting.Dtos;
using ValviNor.Infrastructure.BananaManagement.BananaPeriod.Interfaces;
using ValviNor.Infrastructure.BananaManagement.BusinessEntity.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Planting.Interfaces;
using ValviNor.Infrastructure.BananaManagement.PlantationScope.Interfaces;
using ValviNor.Infrastructure.BananaManagement.UnitParcela.Interfaces;
using ValviNor.Infrastructure.BananaManagement.Variety.Interfaces;
using Polly;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace ValviNor.Infrastructure.BananaManagement.Planting.Builders
{
    /// <summary>
    /// Every loader below writes into the inherited plantingBuild field rather than returning data,
    /// so the caller reads results from the PlantingBuild it passed in.
    /// </summary>
    public class PlantingApplicationBuilder : PlantingBuilder
    {
        /// <summary>
        /// Service fields kept here as well as in the base; the loader methods of this class call
        /// only these copies.
        /// </summary>
        private readonly IPlantingService _plantingService;
        private readonly IUnitParcelaService _unitParcelaService;
        private readonly IVarietyService _varietyService;
        private readonly IBananaEntityService _bananaEntityService;
        private readonly IBananaPeriodService _bananaPeriodService;
        private readonly IPlantationScopeService _plantationScopeService;

        /// <summary>
        /// Passed unchanged as the token argument of every service call below and fixed for the
        /// builder's lifetime.
        /// </summary>
        private readonly string _authToken;

        /// <summary>
        /// The same services and token go to the PlantingBuilder base constructor and are also
        /// stored in this class's own fields.
        /// </summary>
        public PlantingApplicationBuilder(PlantingBuild plantingBuild,
                                          IPlantingService plantingService,
                                          IUnitParcelaService unitParcelaService,
                                          IVarietyService varietyService,
                                          IBananaEntityService bananaEntityService,
                                          IBananaPeriodService bananaPeriodService,
                                          IPlantationScopeService plantationScopeService,
                                          string authToken) : base(plantingService,
                                                                   unitParcelaService,
                                                                   varietyService,
                                                                   bananaEntityService,
                                                                   bananaPeriodService,
                                                                   plantationScopeService,
                                                                   authToken)
        {
            // The builder keeps the caller's PlantingBuild instance instead of creating one, so
            // the caller sees every change made through this builder; with a null argument, later
            // calls that touch it fail.
            this.plantingBuild = plantingBuild;

            _plantingService = plantingService;
            _unitParcelaService = unitParcelaService;
            _varietyService = varietyService;
            _bananaEntityService = bananaEntityService;
            _bananaPeriodService = bananaPeriodService;
            _plantationScopeService = plantationScopeService;

            _authToken = authToken;
        }

        #region Planting
        /// <summary>
        /// Each Planting setter assigns one property on plantingBuild.Planting with no lookup or
        /// validation.
        /// </summary>
        public PlantingApplicationBuilder WithPlantingId(int id)
        {
            plantingBuild.Planting.PlantingId = id;
            return this;
        }
        /// <summary>
        /// The date is stored exactly as given, time part and Kind included.
        /// </summary>
        public PlantingApplicationBuilder On(DateTime date)
        {
            plantingBuild.Planting.PlantingDate = date;
            return this;
        }

        /// <summary>
        /// The int and string overloads of AtPlantation, AtUnitParcela and HasVariety fill separate
        /// id and name properties, so setting one leaves the other unchanged and nothing checks
        /// that they agree.
        /// </summary>
        public PlantingApplicationBuilder AtPlantation(int id)
        {
            plantingBuild.Planting.PlantationId = id;
            return this;
        }

        public PlantingApplicationBuilder AtPlantation(string plantation)
        {
            plantingBuild.Planting.PlantationName = plantation;
            return this;
        }

        public PlantingApplicationBuilder AtUnitParcela(int id)
        {
            plantingBuild.Planting.UnitParcelaId = id;
            return this;
        }

        public PlantingApplicationBuilder AtUnitParcela(string unitParcela)
        {
            plantingBuild.Planting.UnitParcelaName = unitParcela;
            return this;
        }

        public PlantingApplicationBuilder HasVariety(int id)
        {
            plantingBuild.Planting.VarietyId = id;
            return this;
        }

        public PlantingApplicationBuilder HasVariety(string variety)
        {
            plantingBuild.Planting.VarietyName = variety;
            return this;
        }
        #endregion

        #region Plantation UnitParcela
        /// <summary>
        /// Blocks the calling thread until the service call finishes: Task.Run moves the call onto
        /// the thread pool, and task.Result waits for its outcome.
        /// </summary>
        public PlantingApplicationBuilder WithPlantationUnitParcelaList(int plantationId)
        {
            using (var task = Task.Run(async () => await _plantationScopeService.GetPlantationUnitParcelasAsync(plantationId, _authToken)))
            {
                try
                {
                    // ToList copies the returned sequence into a new list before storing it. If
                    // the call failed, task.Result throws an AggregateException wrapping the
                    // service error, and the catch rethrows only that AggregateException's message
                    // as a plain Exception without the original type, stack trace or inner
                    // exception.
                    plantingBuild.PlantationUnitParcelas = task.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        /// <summary>
        /// Keeps only entries whose PlantationId equals plantationId: for plantationId 7 and
        /// entries for plantations 7, 7 and 9, a new two-item list is stored, and with no match an
        /// empty list is stored. A null list makes Where throw ArgumentNullException, which the
        /// catch rethrows as a plain Exception carrying its message.
        /// </summary>
        public PlantingApplicationBuilder WithPlantationUnitParcelaListLocal(int plantationId, List<PlantationUnitParcelaDto> plantationUnitParcelas)
        {
            try
            {
                plantingBuild.PlantationUnitParcelas = plantationUnitParcelas.Where(p => p.PlantationId == plantationId).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return this;
        }

        /// <summary>
        /// Loads the same data as WithPlantationUnitParcelaList without blocking, retrying the
        /// service call on failure.
        /// </summary>
        public async Task<PlantingApplicationBuilder> WithPlantationUnitParcelaListAsync(int plantationId)
        {
            try
            {
                // Or<Exception> makes the policy handle every exception type, HttpRequestException
                // included, and it retries up to five times after waits of 1, 2, 3, 4 and 5
                // seconds, so at most six attempts and 15 seconds of waiting. For example, three
                // failures followed by a success wait 1 + 2 + 3 = 6 seconds before the result is
                // stored.
                await Policy
                    .Handle<HttpRequestException>()
                    .Or<Exception>()
                    .WaitAndRetryAsync(
                    new[]
                    {
                        TimeSpan.FromSeconds(1),
                        TimeSpan.FromSeconds(2),
                        TimeSpan.FromSeconds(3),
                        TimeSpan.FromSeconds(4),
                        TimeSpan.FromSeconds(5)
                    })
                .ExecuteAsync(async () =>
                {
                    // The assignment sits inside the retried delegate, so plantingBuild is written
                    // only by an attempt that succeeds and failed attempts leave the earlier value
                    // in place; the stored collection is the service's own object, not a copy, and
                    // the value ExecuteAsync returns is discarded.
                    var plantationUnitParcelas = plantingBuild.PlantationUnitParcelas = await _plantationScopeService.GetPlantationUnitParcelasAsync(plantationId, _authToken);

                    return plantationUnitParcelas;
                });
            }
            catch (HttpRequestException ex)
            {
                // Reached only after the last retry fails, with that attempt's exception. The new
                // Exception carries the inner exception's message when there is one, otherwise the
                // exception's own message, and keeps no inner exception.
                var error = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                throw new Exception(error);

            }
            catch (Exception ex)
            {
                // Same message choice as the HttpRequestException branch, applied to every other
                // exception type.
                var error = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                throw new Exception(error);
            }

            // Returned only after a successful attempt; the caller awaits the task to get the
            // builder back for further chaining.
            return this;
        }
        #endregion

        #region UnitParcela
        /// <summary>
        /// Blocking load of all unit parcelas with no plantation filter, copied into a new list as
        /// in WithPlantationUnitParcelaList.
        /// </summary>
        public PlantingApplicationBuilder WithUnitParcelaList()
        {
            using (var task = Task.Run(async () => await _unitParcelaService.GetUnitParcelasAsync(_authToken)))
            {
                try
                {
                    plantingBuild.UnitParcelas = task.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        /// <summary>
        /// Same retry schedule and error handling as WithPlantationUnitParcelaListAsync; on success
        /// UnitParcelas holds the collection object the service returned.
        /// </summary>
        public async Task<PlantingApplicationBuilder> WithUnitParcelaListAsync()
        {
            try
            {
                await Policy
                    .Handle<HttpRequestException>()
                    .Or<Exception>()
                    .WaitAndRetryAsync(
                    new[]
                    {
                        TimeSpan.FromSeconds(1),
                        TimeSpan.FromSeconds(2),
                        TimeSpan.FromSeconds(3),
                        TimeSpan.FromSeconds(4),
                        TimeSpan.FromSeconds(5)
                    })
                .ExecuteAsync(async () =>
                {
                    var unitParcelas = plantingBuild.UnitParcelas = await _unitParcelaService.GetUnitParcelasAsync(_authToken);

                    return unitParcelas;
                });
            }
            catch (HttpRequestException ex)
            {
                var error = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                throw new Exception(error);

            }
            catch (Exception ex)
            {
                var error = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                throw new Exception(error);
            }

            return this;
        }

        /// <summary>
        /// Stores the caller's list reference itself, so later changes the caller makes to that
        /// list show through plantingBuild.UnitParcelas. A null argument is stored as null,
        /// replacing the empty collection PlantingBuild starts with.
        /// </summary>
        public PlantingApplicationBuilder WithUnitParcelaListLocal(List<UnitParcelaDto> unitParcelas)
        {
            try
            {
                plantingBuild.UnitParcelas = unitParcelas;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return this;
        }
        #endregion

        #region Variety
        /// <summary>
        /// Blocking load of all varieties, following the same Task.Run and Result pattern and the
        /// same message-only rethrow as WithUnitParcelaList.
        /// </summary>
        public PlantingApplicationBuilder WithVarietyList()
        {
            using (var task = Task.Run(async () => await _varietyService.GetVarietiesAsync(_authToken)))
            {
                try
                {
                    plantingBuild.Varieties = task.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        /// <summary>
        /// Retries with the 1 to 5 second waits used by every async loader; Varieties keeps its
        /// previous value until an attempt succeeds.
        /// </summary>
        public async Task<PlantingApplicationBuilder> WithVarietyListAsync()
        {
            try
            {
                await Policy
                    .Handle<HttpRequestException>()
                    .Or<Exception>()
                    .WaitAndRetryAsync(
                    new[]
                    {
                        TimeSpan.FromSeconds(1),
                        TimeSpan.FromSeconds(2),
                        TimeSpan.FromSeconds(3),
                        TimeSpan.FromSeconds(4),
                        TimeSpan.FromSeconds(5)
                    })
                .ExecuteAsync(async () =>
                {
                    var varieties = plantingBuild.Varieties = await _varietyService.GetVarietiesAsync(_authToken);

                    return varieties;
                });
            }
            catch (HttpRequestException ex)
            {
                var error = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                throw new Exception(error);

            }
            catch (Exception ex)
            {
                var error = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                throw new Exception(error);
            }

            return this;
        }

        /// <summary>
        /// Stores the given list reference unchanged, null included, with no filtering or copying.
        /// </summary>
        public PlantingApplicationBuilder WithVarietyListLocal(List<VarietyDto> varieties)
        {
            try
            {
                plantingBuild.Varieties = varieties;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return this;
        }
        #endregion

        #region Plantation BananaEntity
        /// <summary>
        /// Blocking load of one plantation's banana entities through the plantation scope service,
        /// the same service that supplies the plantation unit parcelas.
        /// </summary>
        public PlantingApplicationBuilder WithPlantationBananaEntityList(int plantationId)
        {
            using (var task = Task.Run(async () => await _plantationScopeService.GetPlantationBananaEntitiesAsync(plantationId, _authToken)))
            {
                try
                {
                    plantingBuild.PlantationBananaEntities = task.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        /// <summary>
        /// Same retry schedule as the other async loaders; on success PlantationBananaEntities
        /// holds the service's own collection object.
        /// </summary>
        public async Task<PlantingApplicationBuilder> WithPlantationBananaEntityListAsync(int plantationId)
        {
            try
            {
                await Policy
                    .Handle<HttpRequestException>()
                    .Or<Exception>()
                    .WaitAndRetryAsync(
                    new[]
                    {
                        TimeSpan.FromSeconds(1),
                        TimeSpan.FromSeconds(2),
                        TimeSpan.FromSeconds(3),
                        TimeSpan.FromSeconds(4),
                        TimeSpan.FromSeconds(5)
                    })
                .ExecuteAsync(async () =>
                {
                    var plantationBananaEntities = plantingBuild.PlantationBananaEntities = await _plantationScopeService.GetPlantationBananaEntitiesAsync(plantationId, _authToken);

                    return plantationBananaEntities;
                });
            }
            catch (HttpRequestException ex)
            {
                var error = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                throw new Exception(error);

            }
            catch (Exception ex)
            {
                var error = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                throw new Exception(error);
            }

            return this;
        }

        /// <summary>
        /// Filters by PlantationId the way WithPlantationUnitParcelaListLocal does; unlike the
        /// other Local methods, its catch rethrows the inner exception's message when one exists.
        /// </summary>
        public PlantingApplicationBuilder WithPlantationBananaEntityListLocal(int plantationId, List<PlantationScopeItemDto> plantationBananaEntities)
        {
            try
            {
                plantingBuild.PlantationBananaEntities = plantationBananaEntities.Where(p => p.PlantationId == plantationId).ToList();
            }
            catch (Exception ex)
            {
                var error = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                throw new Exception(error);
            }

            return this;
        }
        #endregion

        #region BananaEntity
        /// <summary>
        /// Blocking load of all banana entities through GetBananaEntities, with the result copied
        /// into a new list.
        /// </summary>
        public PlantingApplicationBuilder WithBananaEntityList()
        {
            using (var task = Task.Run(async () => await _bananaEntityService.GetBananaEntities(_authToken)))
            {
                try
                {
                    plantingBuild.BananaEntities = task.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        /// <summary>
        /// Same retry schedule and message handling as the other async loaders; BananaEntities is
        /// replaced only by a successful call.
        /// </summary>
        public async Task<PlantingApplicationBuilder> WithBananaEntityListAsync()
        {
            try
            {
                await Policy
                    .Handle<HttpRequestException>()
                    .Or<Exception>()
                    .WaitAndRetryAsync(
                    new[]
                    {
                        TimeSpan.FromSeconds(1),
                        TimeSpan.FromSeconds(2),
                        TimeSpan.FromSeconds(3),
                        TimeSpan.FromSeconds(4),
                        TimeSpan.FromSeconds(5)
                    })
                .ExecuteAsync(async () =>
                {
                    var bananaEntities = plantingBuild.BananaEntities = await _bananaEntityService.GetBananaEntities(_authToken);

                    return bananaEntities;
                });
            }
            catch (HttpRequestException ex)
            {
                var error = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                throw new Exception(error);

            }
            catch (Exception ex)
            {
                var error = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                throw new Exception(error);
            }

            return this;
        }

        /// <summary>
        /// Stores the caller's list reference as is, so the build and the caller share one list.
        /// </summary>
        public PlantingApplicationBuilder WithBananaEntityListLocal(List<BananaEntityDto> bananaEntities)
        {
            try
            {
                plantingBuild.BananaEntities = bananaEntities;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return this;
        }
        #endregion

        #region BananaPeriod
        /// <summary>
        /// Blocking load of all banana periods, copied into a new list before storing.
        /// </summary>
        public PlantingApplicationBuilder WithBananaPeriodList()
        {
            using (var task = Task.Run(async () => await _bananaPeriodService.GetBananaPeriodsAsync(_authToken)))
            {
                try
                {
                    plantingBuild.BananaPeriods = task.Result.ToList();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        /// <summary>
        /// Retry form of WithBananaPeriodList; BananaPeriods keeps its previous value until an
        /// attempt succeeds.
        /// </summary>
        public async Task<PlantingApplicationBuilder> WithBananaPeriodListAsync()
        {
            try
            {
                await Policy
                    .Handle<HttpRequestException>()
                    .Or<Exception>()
                    .WaitAndRetryAsync(
                    new[]
                    {
                        TimeSpan.FromSeconds(1),
                        TimeSpan.FromSeconds(2),
                        TimeSpan.FromSeconds(3),
                        TimeSpan.FromSeconds(4),
                        TimeSpan.FromSeconds(5)
                    })
                .ExecuteAsync(async () =>
                {
                    var bananaPeriods = plantingBuild.BananaPeriods = await _bananaPeriodService.GetBananaPeriodsAsync(_authToken);

                    return bananaPeriods;
                });
            }
            catch (HttpRequestException ex)
            {
                var error = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                throw new Exception(error);

            }
            catch (Exception ex)
            {
                var error = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                throw new Exception(error);
            }

            return this;
        }

        /// <summary>
        /// Stores the given list reference, null included.
        /// </summary>
        public PlantingApplicationBuilder WithBananaPeriodListLocal(List<BananaPeriodDto> bananaPeriods)
        {
            try
            {
                plantingBuild.BananaPeriods = bananaPeriods;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return this;
        }
        #endregion

        #region BananaWorkingPeriod
        /// <summary>
        /// Loads a single BananaPeriodDto rather than a list, so the result is stored without
        /// ToList; this is the one PlantingBuild value that starts as null.
        /// </summary>
        public PlantingApplicationBuilder WithBananaWorkingPeriod()
        {
            using (var task = Task.Run(async () => await _bananaPeriodService.GetBananaWorkingPeriodAsync(_authToken)))
            {
                try
                {
                    // Stored exactly as the service returns it, so a null result leaves
                    // BananaWorkingPeriod null.
                    plantingBuild.BananaWorkingPeriod = task.Result;
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            return this;
        }

        /// <summary>
        /// Retry form of WithBananaWorkingPeriod with the same waits and error messages as the list
        /// loaders.
        /// </summary>
        public async Task<PlantingApplicationBuilder> WithBananaWorkingPeriodAsync()
        {
            try
            {
                await Policy
                    .Handle<HttpRequestException>()
                    .Or<Exception>()
                    .WaitAndRetryAsync(
                    new[]
                    {
                        TimeSpan.FromSeconds(1),
                        TimeSpan.FromSeconds(2),
                        TimeSpan.FromSeconds(3),
                        TimeSpan.FromSeconds(4),
                        TimeSpan.FromSeconds(5)
                    })
                .ExecuteAsync(async () =>
                {
                    var bananaWorkingPeriod = plantingBuild.BananaWorkingPeriod = await _bananaPeriodService.GetBananaWorkingPeriodAsync(_authToken);

                    return bananaWorkingPeriod;
                });
            }
            catch (HttpRequestException ex)
            {
                var error = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                throw new Exception(error);

            }
            catch (Exception ex)
            {
                var error = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

                throw new Exception(error);
            }

            return this;
        }

        /// <summary>
        /// Sets the working period from a DTO the caller already holds; passing null clears it.
        /// </summary>
        public PlantingApplicationBuilder WithBananaWorkingPeriodLocal(BananaPeriodDto bananaPeriod)
        {
            try
            {
                plantingBuild.BananaWorkingPeriod = bananaPeriod;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return this;
        }
        #endregion
    }
}
