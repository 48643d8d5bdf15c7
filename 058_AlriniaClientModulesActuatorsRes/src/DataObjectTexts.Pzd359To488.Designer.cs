namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    public partial class DataObjectTexts {

        public static string PZD_359_2 {
            get {
                return ResourceManager.GetString("PZD_359_2", resourceCulture);
            }
        }
        
        public static string PZD_360_1 {
            get {
                return ResourceManager.GetString("PZD_360_1", resourceCulture);
            }
        }
        
        public static string PZD_360_2 {
            get {
                return ResourceManager.GetString("PZD_360_2", resourceCulture);
            }
        }
        
        public static string PZD_361_1 {
            get {
                return ResourceManager.GetString("PZD_361_1", resourceCulture);
            }
        }
        
        public static string PZD_361_2 {
            get {
                return ResourceManager.GetString("PZD_361_2", resourceCulture);
            }
        }
        
        public static string PZD_362_1 {
            get {
                return ResourceManager.GetString("PZD_362_1", resourceCulture);
            }
        }
        
        public static string PZD_362_2 {
            get {
                return ResourceManager.GetString("PZD_362_2", resourceCulture);
            }
        }
        
        public static string PZD_363_1 {
            get {
                return ResourceManager.GetString("PZD_363_1", resourceCulture);
            }
        }
        
        public static string PZD_363_2 {
            get {
                return ResourceManager.GetString("PZD_363_2", resourceCulture);
            }
        }
        
        public static string PZD_364_1 {
            get {
                return ResourceManager.GetString("PZD_364_1", resourceCulture);
            }
        }
        
        public static string PZD_364_2 {
            get {
                return ResourceManager.GetString("PZD_364_2", resourceCulture);
            }
        }
        
        public static string PZD_365_1 {
            get {
                return ResourceManager.GetString("PZD_365_1", resourceCulture);
            }
        }
        
        public static string PZD_365_2 {
            get {
                return ResourceManager.GetString("PZD_365_2", resourceCulture);
            }
        }
        
        public static string PZD_366_1 {
            get {
                return ResourceManager.GetString("PZD_366_1", resourceCulture);
            }
        }
        
        public static string PZD_366_2 {
            get {
                return ResourceManager.GetString("PZD_366_2", resourceCulture);
            }
        }
        
        public static string PZD_367_1 {
            get {
                return ResourceManager.GetString("PZD_367_1", resourceCulture);
            }
        }
        
        public static string PZD_367_2 {
            get {
                return ResourceManager.GetString("PZD_367_2", resourceCulture);
            }
        }
        
        public static string PZD_368_1 {
            get {
                return ResourceManager.GetString("PZD_368_1", resourceCulture);
            }
        }
        
        public static string PZD_368_2 {
            get {
                return ResourceManager.GetString("PZD_368_2", resourceCulture);
            }
        }
        
        public static string PZD_369_1 {
            get {
                return ResourceManager.GetString("PZD_369_1", resourceCulture);
            }
        }
        
        public static string PZD_369_2 {
            get {
                return ResourceManager.GetString("PZD_369_2", resourceCulture);
            }
        }
        
        public static string PZD_370_1 {
            get {
                return ResourceManager.GetString("PZD_370_1", resourceCulture);
            }
        }
        
        public static string PZD_370_2 {
            get {
                return ResourceManager.GetString("PZD_370_2", resourceCulture);
            }
        }
        
        public static string PZD_371_1 {
            get {
                return ResourceManager.GetString("PZD_371_1", resourceCulture);
            }
        }
        
        public static string PZD_371_2 {
            get {
                return ResourceManager.GetString("PZD_371_2", resourceCulture);
            }
        }
        
        public static string PZD_372_1 {
            get {
                return ResourceManager.GetString("PZD_372_1", resourceCulture);
            }
        }
        
        public static string PZD_372_2 {
            get {
                return ResourceManager.GetString("PZD_372_2", resourceCulture);
            }
        }
        
        public static string PZD_373_1 {
            get {
                return ResourceManager.GetString("PZD_373_1", resourceCulture);
            }
        }
        
        public static string PZD_373_2 {
            get {
                return ResourceManager.GetString("PZD_373_2", resourceCulture);
            }
        }
        
        public static string PZD_375_1 {
            get {
                return ResourceManager.GetString("PZD_375_1", resourceCulture);
            }
        }
        
        public static string PZD_375_2 {
            get {
                return ResourceManager.GetString("PZD_375_2", resourceCulture);
            }
        }
        
        public static string PZD_376_1 {
            get {
                return ResourceManager.GetString("PZD_376_1", resourceCulture);
            }
        }
        
        public static string PZD_376_2 {
            get {
                return ResourceManager.GetString("PZD_376_2", resourceCulture);
            }
        }
        
        public static string PZD_377_1 {
            get {
                return ResourceManager.GetString("PZD_377_1", resourceCulture);
            }
        }
        
        public static string PZD_377_2 {
            get {
                return ResourceManager.GetString("PZD_377_2", resourceCulture);
            }
        }
        
        public static string PZD_378_1 {
            get {
                return ResourceManager.GetString("PZD_378_1", resourceCulture);
            }
        }
        
        public static string PZD_378_2 {
            get {
                return ResourceManager.GetString("PZD_378_2", resourceCulture);
            }
        }
        
        public static string PZD_379_1 {
            get {
                return ResourceManager.GetString("PZD_379_1", resourceCulture);
            }
        }
        
        public static string PZD_379_2 {
            get {
                return ResourceManager.GetString("PZD_379_2", resourceCulture);
            }
        }
        
        public static string PZD_380_1 {
            get {
                return ResourceManager.GetString("PZD_380_1", resourceCulture);
            }
        }
        
        public static string PZD_380_2 {
            get {
                return ResourceManager.GetString("PZD_380_2", resourceCulture);
            }
        }
        
        public static string PZD_381_1 {
            get {
                return ResourceManager.GetString("PZD_381_1", resourceCulture);
            }
        }
        
        public static string PZD_381_2 {
            get {
                return ResourceManager.GetString("PZD_381_2", resourceCulture);
            }
        }
        
        public static string PZD_382_1 {
            get {
                return ResourceManager.GetString("PZD_382_1", resourceCulture);
            }
        }
        
        public static string PZD_382_2 {
            get {
                return ResourceManager.GetString("PZD_382_2", resourceCulture);
            }
        }
        
        public static string PZD_383_1 {
            get {
                return ResourceManager.GetString("PZD_383_1", resourceCulture);
            }
        }
        
        public static string PZD_383_2 {
            get {
                return ResourceManager.GetString("PZD_383_2", resourceCulture);
            }
        }
        
        public static string PZD_384_1 {
            get {
                return ResourceManager.GetString("PZD_384_1", resourceCulture);
            }
        }
        
        public static string PZD_384_2 {
            get {
                return ResourceManager.GetString("PZD_384_2", resourceCulture);
            }
        }
        
        public static string PZD_385_1 {
            get {
                return ResourceManager.GetString("PZD_385_1", resourceCulture);
            }
        }
        
        public static string PZD_385_2 {
            get {
                return ResourceManager.GetString("PZD_385_2", resourceCulture);
            }
        }
        
        public static string PZD_386_1 {
            get {
                return ResourceManager.GetString("PZD_386_1", resourceCulture);
            }
        }
        
        public static string PZD_386_2 {
            get {
                return ResourceManager.GetString("PZD_386_2", resourceCulture);
            }
        }
        
        public static string PZD_387_1 {
            get {
                return ResourceManager.GetString("PZD_387_1", resourceCulture);
            }
        }
        
        public static string PZD_387_2 {
            get {
                return ResourceManager.GetString("PZD_387_2", resourceCulture);
            }
        }
        
        public static string PZD_388_1 {
            get {
                return ResourceManager.GetString("PZD_388_1", resourceCulture);
            }
        }
        
        public static string PZD_388_2 {
            get {
                return ResourceManager.GetString("PZD_388_2", resourceCulture);
            }
        }
        
        public static string PZD_389_1 {
            get {
                return ResourceManager.GetString("PZD_389_1", resourceCulture);
            }
        }
        
        public static string PZD_389_2 {
            get {
                return ResourceManager.GetString("PZD_389_2", resourceCulture);
            }
        }
        
        public static string PZD_390_1 {
            get {
                return ResourceManager.GetString("PZD_390_1", resourceCulture);
            }
        }
        
        public static string PZD_390_2 {
            get {
                return ResourceManager.GetString("PZD_390_2", resourceCulture);
            }
        }
        
        public static string PZD_392_1 {
            get {
                return ResourceManager.GetString("PZD_392_1", resourceCulture);
            }
        }
        
        public static string PZD_392_2 {
            get {
                return ResourceManager.GetString("PZD_392_2", resourceCulture);
            }
        }
        
        public static string PZD_393_1 {
            get {
                return ResourceManager.GetString("PZD_393_1", resourceCulture);
            }
        }
        
        public static string PZD_393_2 {
            get {
                return ResourceManager.GetString("PZD_393_2", resourceCulture);
            }
        }
        
        public static string PZD_394_1 {
            get {
                return ResourceManager.GetString("PZD_394_1", resourceCulture);
            }
        }
        
        public static string PZD_394_2 {
            get {
                return ResourceManager.GetString("PZD_394_2", resourceCulture);
            }
        }
        
        public static string PZD_395_1 {
            get {
                return ResourceManager.GetString("PZD_395_1", resourceCulture);
            }
        }
        
        public static string PZD_395_2 {
            get {
                return ResourceManager.GetString("PZD_395_2", resourceCulture);
            }
        }
        
        public static string PZD_396_1 {
            get {
                return ResourceManager.GetString("PZD_396_1", resourceCulture);
            }
        }
        
        public static string PZD_396_2 {
            get {
                return ResourceManager.GetString("PZD_396_2", resourceCulture);
            }
        }
        
        public static string PZD_397_1 {
            get {
                return ResourceManager.GetString("PZD_397_1", resourceCulture);
            }
        }
        
        public static string PZD_397_2 {
            get {
                return ResourceManager.GetString("PZD_397_2", resourceCulture);
            }
        }
        
        public static string PZD_398_1 {
            get {
                return ResourceManager.GetString("PZD_398_1", resourceCulture);
            }
        }
        
        public static string PZD_398_2 {
            get {
                return ResourceManager.GetString("PZD_398_2", resourceCulture);
            }
        }
        
        public static string PZD_399_1 {
            get {
                return ResourceManager.GetString("PZD_399_1", resourceCulture);
            }
        }
        
        public static string PZD_399_2 {
            get {
                return ResourceManager.GetString("PZD_399_2", resourceCulture);
            }
        }
        
        public static string PZD_4_1 {
            get {
                return ResourceManager.GetString("PZD_4_1", resourceCulture);
            }
        }
        
        public static string PZD_4_2 {
            get {
                return ResourceManager.GetString("PZD_4_2", resourceCulture);
            }
        }
        
        public static string PZD_400_1 {
            get {
                return ResourceManager.GetString("PZD_400_1", resourceCulture);
            }
        }
        
        public static string PZD_400_2 {
            get {
                return ResourceManager.GetString("PZD_400_2", resourceCulture);
            }
        }
        
        public static string PZD_401_1 {
            get {
                return ResourceManager.GetString("PZD_401_1", resourceCulture);
            }
        }
        
        public static string PZD_401_2 {
            get {
                return ResourceManager.GetString("PZD_401_2", resourceCulture);
            }
        }
        
        public static string PZD_402_1 {
            get {
                return ResourceManager.GetString("PZD_402_1", resourceCulture);
            }
        }
        
        public static string PZD_402_2 {
            get {
                return ResourceManager.GetString("PZD_402_2", resourceCulture);
            }
        }
        
        public static string PZD_403_1 {
            get {
                return ResourceManager.GetString("PZD_403_1", resourceCulture);
            }
        }
        
        public static string PZD_403_2 {
            get {
                return ResourceManager.GetString("PZD_403_2", resourceCulture);
            }
        }
        
        public static string PZD_404_1 {
            get {
                return ResourceManager.GetString("PZD_404_1", resourceCulture);
            }
        }
        
        public static string PZD_404_2 {
            get {
                return ResourceManager.GetString("PZD_404_2", resourceCulture);
            }
        }
        
        public static string PZD_405_1 {
            get {
                return ResourceManager.GetString("PZD_405_1", resourceCulture);
            }
        }
        
        public static string PZD_405_2 {
            get {
                return ResourceManager.GetString("PZD_405_2", resourceCulture);
            }
        }
        
        public static string PZD_406_1 {
            get {
                return ResourceManager.GetString("PZD_406_1", resourceCulture);
            }
        }
        
        public static string PZD_406_2 {
            get {
                return ResourceManager.GetString("PZD_406_2", resourceCulture);
            }
        }
        
        public static string PZD_408_1 {
            get {
                return ResourceManager.GetString("PZD_408_1", resourceCulture);
            }
        }
        
        public static string PZD_408_2 {
            get {
                return ResourceManager.GetString("PZD_408_2", resourceCulture);
            }
        }
        
        public static string PZD_409_1 {
            get {
                return ResourceManager.GetString("PZD_409_1", resourceCulture);
            }
        }
        
        public static string PZD_409_2 {
            get {
                return ResourceManager.GetString("PZD_409_2", resourceCulture);
            }
        }
        
        public static string PZD_410_1 {
            get {
                return ResourceManager.GetString("PZD_410_1", resourceCulture);
            }
        }
        
        public static string PZD_410_2 {
            get {
                return ResourceManager.GetString("PZD_410_2", resourceCulture);
            }
        }
        
        public static string PZD_411_1 {
            get {
                return ResourceManager.GetString("PZD_411_1", resourceCulture);
            }
        }
        
        public static string PZD_411_2 {
            get {
                return ResourceManager.GetString("PZD_411_2", resourceCulture);
            }
        }
        
        public static string PZD_412_1 {
            get {
                return ResourceManager.GetString("PZD_412_1", resourceCulture);
            }
        }
        
        public static string PZD_412_2 {
            get {
                return ResourceManager.GetString("PZD_412_2", resourceCulture);
            }
        }
        
        public static string PZD_413_1 {
            get {
                return ResourceManager.GetString("PZD_413_1", resourceCulture);
            }
        }
        
        public static string PZD_413_2 {
            get {
                return ResourceManager.GetString("PZD_413_2", resourceCulture);
            }
        }
        
        public static string PZD_414_1 {
            get {
                return ResourceManager.GetString("PZD_414_1", resourceCulture);
            }
        }
        
        public static string PZD_414_2 {
            get {
                return ResourceManager.GetString("PZD_414_2", resourceCulture);
            }
        }
        
        public static string PZD_415_1 {
            get {
                return ResourceManager.GetString("PZD_415_1", resourceCulture);
            }
        }
        
        public static string PZD_415_2 {
            get {
                return ResourceManager.GetString("PZD_415_2", resourceCulture);
            }
        }
        
        public static string PZD_416_1 {
            get {
                return ResourceManager.GetString("PZD_416_1", resourceCulture);
            }
        }
        
        public static string PZD_416_2 {
            get {
                return ResourceManager.GetString("PZD_416_2", resourceCulture);
            }
        }
        
        public static string PZD_417_1 {
            get {
                return ResourceManager.GetString("PZD_417_1", resourceCulture);
            }
        }
        
        public static string PZD_417_2 {
            get {
                return ResourceManager.GetString("PZD_417_2", resourceCulture);
            }
        }
        
        public static string PZD_418_1 {
            get {
                return ResourceManager.GetString("PZD_418_1", resourceCulture);
            }
        }
        
        public static string PZD_418_2 {
            get {
                return ResourceManager.GetString("PZD_418_2", resourceCulture);
            }
        }
        
        public static string PZD_419_1 {
            get {
                return ResourceManager.GetString("PZD_419_1", resourceCulture);
            }
        }
        
        public static string PZD_419_2 {
            get {
                return ResourceManager.GetString("PZD_419_2", resourceCulture);
            }
        }
        
        public static string PZD_420_1 {
            get {
                return ResourceManager.GetString("PZD_420_1", resourceCulture);
            }
        }
        
        public static string PZD_420_2 {
            get {
                return ResourceManager.GetString("PZD_420_2", resourceCulture);
            }
        }
        
        public static string PZD_421_1 {
            get {
                return ResourceManager.GetString("PZD_421_1", resourceCulture);
            }
        }
        
        public static string PZD_421_2 {
            get {
                return ResourceManager.GetString("PZD_421_2", resourceCulture);
            }
        }
        
        public static string PZD_422_1 {
            get {
                return ResourceManager.GetString("PZD_422_1", resourceCulture);
            }
        }
        
        public static string PZD_422_2 {
            get {
                return ResourceManager.GetString("PZD_422_2", resourceCulture);
            }
        }
        
        public static string PZD_423_1 {
            get {
                return ResourceManager.GetString("PZD_423_1", resourceCulture);
            }
        }
        
        public static string PZD_423_2 {
            get {
                return ResourceManager.GetString("PZD_423_2", resourceCulture);
            }
        }
        
        public static string PZD_424_1 {
            get {
                return ResourceManager.GetString("PZD_424_1", resourceCulture);
            }
        }
        
        public static string PZD_424_2 {
            get {
                return ResourceManager.GetString("PZD_424_2", resourceCulture);
            }
        }
        
        public static string PZD_425_1 {
            get {
                return ResourceManager.GetString("PZD_425_1", resourceCulture);
            }
        }
        
        public static string PZD_425_2 {
            get {
                return ResourceManager.GetString("PZD_425_2", resourceCulture);
            }
        }
        
        public static string PZD_426_1 {
            get {
                return ResourceManager.GetString("PZD_426_1", resourceCulture);
            }
        }
        
        public static string PZD_426_2 {
            get {
                return ResourceManager.GetString("PZD_426_2", resourceCulture);
            }
        }
        
        public static string PZD_427_1 {
            get {
                return ResourceManager.GetString("PZD_427_1", resourceCulture);
            }
        }
        
        public static string PZD_427_2 {
            get {
                return ResourceManager.GetString("PZD_427_2", resourceCulture);
            }
        }
        
        public static string PZD_428_1 {
            get {
                return ResourceManager.GetString("PZD_428_1", resourceCulture);
            }
        }
        
        public static string PZD_428_2 {
            get {
                return ResourceManager.GetString("PZD_428_2", resourceCulture);
            }
        }
        
        public static string PZD_429_1 {
            get {
                return ResourceManager.GetString("PZD_429_1", resourceCulture);
            }
        }
        
        public static string PZD_429_2 {
            get {
                return ResourceManager.GetString("PZD_429_2", resourceCulture);
            }
        }
        
        public static string PZD_430_1 {
            get {
                return ResourceManager.GetString("PZD_430_1", resourceCulture);
            }
        }
        
        public static string PZD_430_2 {
            get {
                return ResourceManager.GetString("PZD_430_2", resourceCulture);
            }
        }
        
        public static string PZD_431_1 {
            get {
                return ResourceManager.GetString("PZD_431_1", resourceCulture);
            }
        }
        
        public static string PZD_431_2 {
            get {
                return ResourceManager.GetString("PZD_431_2", resourceCulture);
            }
        }
        
        public static string PZD_432_1 {
            get {
                return ResourceManager.GetString("PZD_432_1", resourceCulture);
            }
        }
        
        public static string PZD_432_2 {
            get {
                return ResourceManager.GetString("PZD_432_2", resourceCulture);
            }
        }
        
        public static string PZD_433_1 {
            get {
                return ResourceManager.GetString("PZD_433_1", resourceCulture);
            }
        }
        
        public static string PZD_433_2 {
            get {
                return ResourceManager.GetString("PZD_433_2", resourceCulture);
            }
        }
        
        public static string PZD_434_1 {
            get {
                return ResourceManager.GetString("PZD_434_1", resourceCulture);
            }
        }
        
        public static string PZD_434_2 {
            get {
                return ResourceManager.GetString("PZD_434_2", resourceCulture);
            }
        }
        
        public static string PZD_435_1 {
            get {
                return ResourceManager.GetString("PZD_435_1", resourceCulture);
            }
        }
        
        public static string PZD_435_2 {
            get {
                return ResourceManager.GetString("PZD_435_2", resourceCulture);
            }
        }
        
        public static string PZD_436_1 {
            get {
                return ResourceManager.GetString("PZD_436_1", resourceCulture);
            }
        }
        
        public static string PZD_436_2 {
            get {
                return ResourceManager.GetString("PZD_436_2", resourceCulture);
            }
        }

        public static string PZD_438_1 {
            get {
                return ResourceManager.GetString("PZD_438_1", resourceCulture);
            }
        }

        public static string PZD_438_2 {
            get {
                return ResourceManager.GetString("PZD_438_2", resourceCulture);
            }
        }

        public static string PZD_443_1 {
            get {
                return ResourceManager.GetString("PZD_443_1", resourceCulture);
            }
        }
        
        public static string PZD_443_2 {
            get {
                return ResourceManager.GetString("PZD_443_2", resourceCulture);
            }
        }
        
        public static string PZD_444_1 {
            get {
                return ResourceManager.GetString("PZD_444_1", resourceCulture);
            }
        }
        
        public static string PZD_444_2 {
            get {
                return ResourceManager.GetString("PZD_444_2", resourceCulture);
            }
        }
        
        public static string PZD_445_1 {
            get {
                return ResourceManager.GetString("PZD_445_1", resourceCulture);
            }
        }
        
        public static string PZD_445_2 {
            get {
                return ResourceManager.GetString("PZD_445_2", resourceCulture);
            }
        }
        
        public static string PZD_446_1 {
            get {
                return ResourceManager.GetString("PZD_446_1", resourceCulture);
            }
        }
        
        public static string PZD_446_2 {
            get {
                return ResourceManager.GetString("PZD_446_2", resourceCulture);
            }
        }
        
        public static string PZD_447_1 {
            get {
                return ResourceManager.GetString("PZD_447_1", resourceCulture);
            }
        }
        
        public static string PZD_447_2 {
            get {
                return ResourceManager.GetString("PZD_447_2", resourceCulture);
            }
        }
        
        public static string PZD_448_1 {
            get {
                return ResourceManager.GetString("PZD_448_1", resourceCulture);
            }
        }
        
        public static string PZD_448_2 {
            get {
                return ResourceManager.GetString("PZD_448_2", resourceCulture);
            }
        }
        
        public static string PZD_449_1 {
            get {
                return ResourceManager.GetString("PZD_449_1", resourceCulture);
            }
        }
        
        public static string PZD_449_2 {
            get {
                return ResourceManager.GetString("PZD_449_2", resourceCulture);
            }
        }
        
        public static string PZD_450_1 {
            get {
                return ResourceManager.GetString("PZD_450_1", resourceCulture);
            }
        }
        
        public static string PZD_450_2 {
            get {
                return ResourceManager.GetString("PZD_450_2", resourceCulture);
            }
        }
        
        public static string PZD_451_1 {
            get {
                return ResourceManager.GetString("PZD_451_1", resourceCulture);
            }
        }
        
        public static string PZD_451_2 {
            get {
                return ResourceManager.GetString("PZD_451_2", resourceCulture);
            }
        }
        
        public static string PZD_452_1 {
            get {
                return ResourceManager.GetString("PZD_452_1", resourceCulture);
            }
        }
        
        public static string PZD_452_2 {
            get {
                return ResourceManager.GetString("PZD_452_2", resourceCulture);
            }
        }
        
        public static string PZD_453_1 {
            get {
                return ResourceManager.GetString("PZD_453_1", resourceCulture);
            }
        }
        
        public static string PZD_453_2 {
            get {
                return ResourceManager.GetString("PZD_453_2", resourceCulture);
            }
        }
        
        public static string PZD_454_1 {
            get {
                return ResourceManager.GetString("PZD_454_1", resourceCulture);
            }
        }
        
        public static string PZD_454_2 {
            get {
                return ResourceManager.GetString("PZD_454_2", resourceCulture);
            }
        }
        
        public static string PZD_455_1 {
            get {
                return ResourceManager.GetString("PZD_455_1", resourceCulture);
            }
        }
        
        public static string PZD_455_2 {
            get {
                return ResourceManager.GetString("PZD_455_2", resourceCulture);
            }
        }
        
        public static string PZD_456_1 {
            get {
                return ResourceManager.GetString("PZD_456_1", resourceCulture);
            }
        }
        
        public static string PZD_456_2 {
            get {
                return ResourceManager.GetString("PZD_456_2", resourceCulture);
            }
        }
        
        public static string PZD_457_1 {
            get {
                return ResourceManager.GetString("PZD_457_1", resourceCulture);
            }
        }
        
        public static string PZD_457_2 {
            get {
                return ResourceManager.GetString("PZD_457_2", resourceCulture);
            }
        }
        
        public static string PZD_458_1 {
            get {
                return ResourceManager.GetString("PZD_458_1", resourceCulture);
            }
        }
        
        public static string PZD_458_2 {
            get {
                return ResourceManager.GetString("PZD_458_2", resourceCulture);
            }
        }
        
        public static string PZD_459_1 {
            get {
                return ResourceManager.GetString("PZD_459_1", resourceCulture);
            }
        }
        
        public static string PZD_459_1_PF {
            get {
                return ResourceManager.GetString("PZD_459_1_PF", resourceCulture);
            }
        }
        
        public static string PZD_459_2 {
            get {
                return ResourceManager.GetString("PZD_459_2", resourceCulture);
            }
        }
        
        public static string PZD_459_2_PF {
            get {
                return ResourceManager.GetString("PZD_459_2_PF", resourceCulture);
            }
        }
        
        public static string PZD_460_1 {
            get {
                return ResourceManager.GetString("PZD_460_1", resourceCulture);
            }
        }
        
        public static string PZD_460_1_PF {
            get {
                return ResourceManager.GetString("PZD_460_1_PF", resourceCulture);
            }
        }
        
        public static string PZD_460_2 {
            get {
                return ResourceManager.GetString("PZD_460_2", resourceCulture);
            }
        }
        
        public static string PZD_460_2_PF {
            get {
                return ResourceManager.GetString("PZD_460_2_PF", resourceCulture);
            }
        }
        
        public static string PZD_461_1 {
            get {
                return ResourceManager.GetString("PZD_461_1", resourceCulture);
            }
        }
        
        public static string PZD_461_2 {
            get {
                return ResourceManager.GetString("PZD_461_2", resourceCulture);
            }
        }
        
        public static string PZD_462_1 {
            get {
                return ResourceManager.GetString("PZD_462_1", resourceCulture);
            }
        }
        
        public static string PZD_462_2 {
            get {
                return ResourceManager.GetString("PZD_462_2", resourceCulture);
            }
        }
        
        public static string PZD_463_1 {
            get {
                return ResourceManager.GetString("PZD_463_1", resourceCulture);
            }
        }
        
        public static string PZD_463_2 {
            get {
                return ResourceManager.GetString("PZD_463_2", resourceCulture);
            }
        }
        
        public static string PZD_464_1 {
            get {
                return ResourceManager.GetString("PZD_464_1", resourceCulture);
            }
        }
        
        public static string PZD_464_2 {
            get {
                return ResourceManager.GetString("PZD_464_2", resourceCulture);
            }
        }
        
        public static string PZD_465_1 {
            get {
                return ResourceManager.GetString("PZD_465_1", resourceCulture);
            }
        }
        
        public static string PZD_465_2 {
            get {
                return ResourceManager.GetString("PZD_465_2", resourceCulture);
            }
        }
        
        public static string PZD_466_1 {
            get {
                return ResourceManager.GetString("PZD_466_1", resourceCulture);
            }
        }
        
        public static string PZD_467_1 {
            get {
                return ResourceManager.GetString("PZD_467_1", resourceCulture);
            }
        }
        
        public static string PZD_467_2 {
            get {
                return ResourceManager.GetString("PZD_467_2", resourceCulture);
            }
        }
        
        public static string PZD_468_1 {
            get {
                return ResourceManager.GetString("PZD_468_1", resourceCulture);
            }
        }
        
        public static string PZD_468_2 {
            get {
                return ResourceManager.GetString("PZD_468_2", resourceCulture);
            }
        }
        
        public static string PZD_469_1 {
            get {
                return ResourceManager.GetString("PZD_469_1", resourceCulture);
            }
        }
        
        public static string PZD_469_2 {
            get {
                return ResourceManager.GetString("PZD_469_2", resourceCulture);
            }
        }
        
        public static string PZD_470_1 {
            get {
                return ResourceManager.GetString("PZD_470_1", resourceCulture);
            }
        }
        
        public static string PZD_470_2 {
            get {
                return ResourceManager.GetString("PZD_470_2", resourceCulture);
            }
        }
        
        public static string PZD_471_1 {
            get {
                return ResourceManager.GetString("PZD_471_1", resourceCulture);
            }
        }
        
        public static string PZD_471_2 {
            get {
                return ResourceManager.GetString("PZD_471_2", resourceCulture);
            }
        }
        
        public static string PZD_472_1 {
            get {
                return ResourceManager.GetString("PZD_472_1", resourceCulture);
            }
        }
        
        public static string PZD_472_2 {
            get {
                return ResourceManager.GetString("PZD_472_2", resourceCulture);
            }
        }
        
        public static string PZD_473_1 {
            get {
                return ResourceManager.GetString("PZD_473_1", resourceCulture);
            }
        }
        
        public static string PZD_473_2 {
            get {
                return ResourceManager.GetString("PZD_473_2", resourceCulture);
            }
        }
        
        public static string PZD_474_1 {
            get {
                return ResourceManager.GetString("PZD_474_1", resourceCulture);
            }
        }
        
        public static string PZD_474_2 {
            get {
                return ResourceManager.GetString("PZD_474_2", resourceCulture);
            }
        }
        
        public static string PZD_475_1 {
            get {
                return ResourceManager.GetString("PZD_475_1", resourceCulture);
            }
        }
        
        public static string PZD_475_2 {
            get {
                return ResourceManager.GetString("PZD_475_2", resourceCulture);
            }
        }
        
        public static string PZD_476_1 {
            get {
                return ResourceManager.GetString("PZD_476_1", resourceCulture);
            }
        }
        
        public static string PZD_476_2 {
            get {
                return ResourceManager.GetString("PZD_476_2", resourceCulture);
            }
        }
        
        public static string PZD_477_1 {
            get {
                return ResourceManager.GetString("PZD_477_1", resourceCulture);
            }
        }
        
        public static string PZD_477_2 {
            get {
                return ResourceManager.GetString("PZD_477_2", resourceCulture);
            }
        }
        
        public static string PZD_478_1 {
            get {
                return ResourceManager.GetString("PZD_478_1", resourceCulture);
            }
        }
        
        public static string PZD_478_2 {
            get {
                return ResourceManager.GetString("PZD_478_2", resourceCulture);
            }
        }
        
        public static string PZD_479_1 {
            get {
                return ResourceManager.GetString("PZD_479_1", resourceCulture);
            }
        }
        
        public static string PZD_479_2 {
            get {
                return ResourceManager.GetString("PZD_479_2", resourceCulture);
            }
        }
        
        public static string PZD_480_1 {
            get {
                return ResourceManager.GetString("PZD_480_1", resourceCulture);
            }
        }
        
        public static string PZD_480_2 {
            get {
                return ResourceManager.GetString("PZD_480_2", resourceCulture);
            }
        }
        
        public static string PZD_481_1 {
            get {
                return ResourceManager.GetString("PZD_481_1", resourceCulture);
            }
        }
        
        public static string PZD_481_2 {
            get {
                return ResourceManager.GetString("PZD_481_2", resourceCulture);
            }
        }
        
        public static string PZD_482_1 {
            get {
                return ResourceManager.GetString("PZD_482_1", resourceCulture);
            }
        }
        
        public static string PZD_482_2 {
            get {
                return ResourceManager.GetString("PZD_482_2", resourceCulture);
            }
        }
        
        public static string PZD_483_1 {
            get {
                return ResourceManager.GetString("PZD_483_1", resourceCulture);
            }
        }
        
        public static string PZD_483_2 {
            get {
                return ResourceManager.GetString("PZD_483_2", resourceCulture);
            }
        }
        
        public static string PZD_484_1 {
            get {
                return ResourceManager.GetString("PZD_484_1", resourceCulture);
            }
        }
        
        public static string PZD_484_2 {
            get {
                return ResourceManager.GetString("PZD_484_2", resourceCulture);
            }
        }
        
        public static string PZD_485_1 {
            get {
                return ResourceManager.GetString("PZD_485_1", resourceCulture);
            }
        }
        
        public static string PZD_485_2 {
            get {
                return ResourceManager.GetString("PZD_485_2", resourceCulture);
            }
        }
        
        public static string PZD_486_1 {
            get {
                return ResourceManager.GetString("PZD_486_1", resourceCulture);
            }
        }
        
        public static string PZD_486_2 {
            get {
                return ResourceManager.GetString("PZD_486_2", resourceCulture);
            }
        }
        
        public static string PZD_487_1 {
            get {
                return ResourceManager.GetString("PZD_487_1", resourceCulture);
            }
        }
        
        public static string PZD_487_2 {
            get {
                return ResourceManager.GetString("PZD_487_2", resourceCulture);
            }
        }
        
        public static string PZD_488_1 {
            get {
                return ResourceManager.GetString("PZD_488_1", resourceCulture);
            }
        }
    }
}
