/*
 * Builds a complete part model from a part name. For each supported name it creates the part's
 * input validator, a CommonFunctions bundle of ten calculators specific to that part, and any
 * extra models, then passes them all to the part's constructor. Every call creates new objects, so
 * two parts made from the same name share no calculator or validator state. The extras differ by
 * part: AD4858 takes Crc and ShdrNoise models, and AD7606B and both AD7606C variants take
 * OpenDetect and Crc models. AD7606, AD7608 and AD7609 take no extras.
 */
using System;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.ModelDomain.Parts.AD4858;
using Ad760x.Afm.ModelDomain.Parts.AD4858.Implementation;
using Ad760x.Afm.ModelDomain.Parts.AD7606;
using Ad760x.Afm.ModelDomain.Parts.AD7606.Implementation;
using Ad760x.Afm.ModelDomain.Parts.AD7606B;
using Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation;
using Ad760x.Afm.ModelDomain.Parts.AD7606C_16;
using Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation;
using Ad760x.Afm.ModelDomain.Parts.AD7606C_18;
using Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation;
using Ad760x.Afm.ModelDomain.Parts.AD7608;
using Ad760x.Afm.ModelDomain.Parts.AD7608.Implementation;
using Ad760x.Afm.ModelDomain.Parts.AD7609;
using Ad760x.Afm.ModelDomain.Parts.AD7609.Implementation;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;

namespace Ad760x.Afm.ModelDomain.Parts
{
    public class PartFactory
    {
        /// <summary>
        /// ModelController compares the requested name with the current part's PartName to decide
        /// whether to call here again. A part whose PartName differed from its case label would
        /// therefore be recreated on every call.
        /// </summary>
        public IPart CreatePart(string partName)
        {
            // This null starting value is never returned, because the default branch throws
            // instead.
            IPart newPart = null;
            ICommonFunctions commonFunctions;
            IInputValidator inputValidator;
            IOpenDetect openDetect;
            ICrc crc;
            IShdrNoise shdrNoise;

            // A new RC component validator is created on each call and handed to whichever part
            // validator the switch selects.
            ExternalRcComponentValidator externalRcComponentValidator = new ExternalRcComponentValidator();

            // Only these seven exact names are accepted.
            switch (partName)
            {
                case "AD4858":
                    inputValidator = new InputValidatorAd4858(externalRcComponentValidator); 
                    commonFunctions = new CommonFunctions(new TransferFunctionAd4858(), new ResolutionAndSnrAd4858(), new ConversionTimeAd4858(), new IddAd4858(), new DCAd4858(), new AntiAliasingAd4858(), new TimeDomainAd4858(), new StepResponseAd4858(), new HistogramAd4858(), new TimingDiagramAd4858());
                    crc = new CrcAd4858();
                    shdrNoise = new ShdrNoiseAd4858();
                    newPart = new Ad4858(inputValidator, commonFunctions, crc, shdrNoise);
                    break;

                // AD7606B is also the part that ModelController builds for both slots at start-up.
                case "AD7606B":
                    inputValidator = new InputValidatorAd7606B(externalRcComponentValidator);
                    commonFunctions = new CommonFunctions(new TransferFunctionAd7606B(), new ResolutionAndSnrAd7606B(), new ConversionTimeAd7606B(), new IddAd7606B(), new DcAd7606B(), new AntiAliasingAd7606B(), new TimeDomainAd7606B(), new StepResponseAd7606B(), new HistogramAd7606B(), new TimingDiagramAd7606B());
                    openDetect = new OpenDetectAd7606B();
                    crc = new CrcAd7606B();
                    newPart = new Ad7606B(inputValidator, commonFunctions, openDetect, crc);
                    break;

                // The hyphenated names, such as AD7606C-18, map to class names that use an
                // underscore, while the switch key keeps the hyphen.
                case "AD7606C-18":
                    inputValidator = new InputValidatorAd7606C_18(externalRcComponentValidator);
                    commonFunctions = new CommonFunctions(new TransferFunctionAd7606C_18(), new ResolutionAndSnrAd7606C_18(), new ConversionTimeAd7606C_18(), new IddAd7606C_18(), new DcAd7606C_18(), new AntiAliasingAd7606C_18(), new TimeDomainAd7606C_18(), new StepResponseAd7606C_18(), new HistogramAd7606C_18(), new TimingDiagramAd7606C_18());
                    openDetect = new OpenDetectAd7606C_18();
                    crc = new CrcAd7606C_18();
                    newPart = new Ad7606C_18(inputValidator, commonFunctions, openDetect, crc);
                    break;

                case "AD7606C-16":
                    inputValidator = new InputValidatorAd7606C_16(externalRcComponentValidator);
                    commonFunctions = new CommonFunctions(new TransferFunctionAd7606C_16(), new ResolutionAndSnrAd7606C_16(), new ConversionTimeAd7606C_16(), new IddAd7606C_16(), new DcAd7606C_16(), new AntiAliasingAd7606C_16(), new TimeDomainAd7606C_16(), new StepResponseAd7606C_16(), new HistogramAd7606C_16(), new TimingDiagramAd7606C_16());
                    openDetect = new OpenDetectAd7606C_16();
                    crc = new CrcAd7606C_16();
                    newPart = new Ad7606C_16(inputValidator, commonFunctions, openDetect, crc);
                    break;

                // The three remaining parts need only the validator and the common functions.
                case "AD7606":
                    inputValidator = new InputValidatorAd7606(externalRcComponentValidator);
                    commonFunctions = new CommonFunctions(new TransferFunctionAd7606(), new ResolutionAndSnrAd7606(), new ConversionTimeAd7606(), new IddAd7606(), new DcAd7606(), new AntiAliasingAd7606(), new TimeDomainAd7606(), new StepResponseAd7606(), new HistogramAd7606(), new TimingDiagramAd7606());
                    newPart = new Ad7606(inputValidator, commonFunctions);
                    break;

                case "AD7608":
                    inputValidator = new InputValidatorAd7608(externalRcComponentValidator);
                    commonFunctions = new CommonFunctions(new TransferFunctionAd7608(), new ResolutionAndSnrAd7608(), new ConversionTimeAd7608(), new IddAd7608(), new DcAd7608(), new AntiAliasingAd7608(), new TimeDomainAd7608(), new StepResponseAd7608(), new HistogramAd7608(), new TimingDiagramAd7608());
                    newPart = new Ad7608(inputValidator, commonFunctions);
                    break;

                case "AD7609":
                    inputValidator = new InputValidatorAd7609(externalRcComponentValidator);
                    commonFunctions = new CommonFunctions(new TransferFunctionAd7609(), new ResolutionAndSnrAd7609(), new ConversionTimeAd7609(), new IddAd7609(), new DcAd7609(), new AntiAliasingAd7609(), new TimeDomainAd7609(), new StepResponseAd7609(), new HistogramAd7609(), new TimingDiagramAd7609());
                    newPart = new Ad7609(inputValidator, commonFunctions);
                    break;

                // Any name outside the cases ends here, including null and names in a different
                // letter case. The exception carries no parameter name or message.
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return newPart;
        }
    }
}
