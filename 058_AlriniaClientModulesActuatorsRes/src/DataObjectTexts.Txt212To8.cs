/*
 * Exposes a block of localized text entries as static read-only string properties, each of which
 * fetches its value on every read by passing a fixed key literal and resourceCulture to
 * ResourceManager.GetString. No property caches its result or holds state of its own. The only
 * state involved is the ResourceManager and resourceCulture members that every getter reads, so
 * changing resourceCulture between two reads can change what the later read returns. Properties
 * are ordered by their key as text, with the underscore sorting ahead of digits, not by numeric
 * value. Keys come as TXT_n_1 and, for many but not all n, a matching TXT_n_2.
 */
namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        /// <summary>
        /// Every getter in this block has the same shape. The string literal passed to GetString
        /// selects the entry, not the property name, so renaming the property alone leaves the
        /// lookup unchanged, while editing the literal makes the property fetch a different entry.
        /// Each property keeps the literal identical to its own name, and a new property should
        /// keep that match so callers and entries can be traced by one identifier.
        /// </summary>
        public static string TXT_212_2 {
            get {
                // The lookup runs anew on each read with whatever resourceCulture holds at that
                // moment. A caller that needs one stable string across a culture change should
                // read the property once and keep the returned value. Whatever GetString returns
                // is handed back unchanged: there is no fallback text, trimming or formatting
                // here.
                return ResourceManager.GetString("TXT_212_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// From TXT_212_2 through TXT_219_2 each number supplies a _1 key followed by a _2 key.
        /// Keeping _1 ahead of _2 matches the text ordering used throughout, since the 1 sorts
        /// before the 2 after the shared prefix.
        /// </summary>
        public static string TXT_213_1 {
            get {
                // The lookup is case-sensitive only as far as the resource lookup itself is, so
                // the literal is kept in the same upper-case form as the property name to avoid
                // any dependence on that behavior.
                return ResourceManager.GetString("TXT_213_1", resourceCulture);
            }
        }
        
        public static string TXT_213_2 {
            get {
                return ResourceManager.GetString("TXT_213_2", resourceCulture);
            }
        }
        
        public static string TXT_214_1 {
            get {
                return ResourceManager.GetString("TXT_214_1", resourceCulture);
            }
        }
        
        public static string TXT_214_2 {
            get {
                return ResourceManager.GetString("TXT_214_2", resourceCulture);
            }
        }
        
        public static string TXT_215_1 {
            get {
                return ResourceManager.GetString("TXT_215_1", resourceCulture);
            }
        }
        
        public static string TXT_215_2 {
            get {
                return ResourceManager.GetString("TXT_215_2", resourceCulture);
            }
        }
        
        public static string TXT_216_1 {
            get {
                return ResourceManager.GetString("TXT_216_1", resourceCulture);
            }
        }
        
        public static string TXT_216_2 {
            get {
                return ResourceManager.GetString("TXT_216_2", resourceCulture);
            }
        }
        
        public static string TXT_217_1 {
            get {
                return ResourceManager.GetString("TXT_217_1", resourceCulture);
            }
        }
        
        public static string TXT_217_2 {
            get {
                return ResourceManager.GetString("TXT_217_2", resourceCulture);
            }
        }
        
        public static string TXT_218_1 {
            get {
                return ResourceManager.GetString("TXT_218_1", resourceCulture);
            }
        }
        
        public static string TXT_218_2 {
            get {
                return ResourceManager.GetString("TXT_218_2", resourceCulture);
            }
        }
        
        public static string TXT_219_1 {
            get {
                return ResourceManager.GetString("TXT_219_1", resourceCulture);
            }
        }
        
        public static string TXT_219_2 {
            get {
                return ResourceManager.GetString("TXT_219_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_22_1 sits between TXT_219_2 and TXT_220_1 because keys are ordered as text. After
        /// the shared prefix TXT_2, the 1 of 219 sorts before the 2 of 22, which puts 219 first.
        /// After the prefix TXT_22, the underscore sorts before the 0 of 220, which puts 22 ahead
        /// of 220. A new key should be placed by the same two comparisons.
        /// </summary>
        public static string TXT_22_1 {
            get {
                return ResourceManager.GetString("TXT_22_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_22_2 pairs with TXT_22_1 just above. Both are separate lookups, so reading one never
        /// loads or checks the other.
        /// </summary>
        public static string TXT_22_2 {
            get {
                return ResourceManager.GetString("TXT_22_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 220 run resumes here and continues in _1, _2 pairs up to TXT_229_2. None of these
        /// getters depend on each other, so their order affects only how easy the block is to
        /// search, not how it behaves.
        /// </summary>
        public static string TXT_220_1 {
            get {
                return ResourceManager.GetString("TXT_220_1", resourceCulture);
            }
        }
        
        public static string TXT_220_2 {
            get {
                return ResourceManager.GetString("TXT_220_2", resourceCulture);
            }
        }
        
        public static string TXT_221_1 {
            get {
                return ResourceManager.GetString("TXT_221_1", resourceCulture);
            }
        }
        
        public static string TXT_221_2 {
            get {
                return ResourceManager.GetString("TXT_221_2", resourceCulture);
            }
        }
        
        public static string TXT_222_1 {
            get {
                return ResourceManager.GetString("TXT_222_1", resourceCulture);
            }
        }
        
        public static string TXT_222_2 {
            get {
                return ResourceManager.GetString("TXT_222_2", resourceCulture);
            }
        }
        
        public static string TXT_223_1 {
            get {
                return ResourceManager.GetString("TXT_223_1", resourceCulture);
            }
        }
        
        public static string TXT_223_2 {
            get {
                return ResourceManager.GetString("TXT_223_2", resourceCulture);
            }
        }
        
        public static string TXT_224_1 {
            get {
                return ResourceManager.GetString("TXT_224_1", resourceCulture);
            }
        }
        
        public static string TXT_224_2 {
            get {
                return ResourceManager.GetString("TXT_224_2", resourceCulture);
            }
        }
        
        public static string TXT_225_1 {
            get {
                return ResourceManager.GetString("TXT_225_1", resourceCulture);
            }
        }
        
        public static string TXT_225_2 {
            get {
                return ResourceManager.GetString("TXT_225_2", resourceCulture);
            }
        }
        
        public static string TXT_226_1 {
            get {
                return ResourceManager.GetString("TXT_226_1", resourceCulture);
            }
        }
        
        public static string TXT_226_2 {
            get {
                return ResourceManager.GetString("TXT_226_2", resourceCulture);
            }
        }
        
        public static string TXT_227_1 {
            get {
                return ResourceManager.GetString("TXT_227_1", resourceCulture);
            }
        }
        
        public static string TXT_227_2 {
            get {
                return ResourceManager.GetString("TXT_227_2", resourceCulture);
            }
        }
        
        public static string TXT_228_1 {
            get {
                return ResourceManager.GetString("TXT_228_1", resourceCulture);
            }
        }
        
        public static string TXT_228_2 {
            get {
                return ResourceManager.GetString("TXT_228_2", resourceCulture);
            }
        }
        
        public static string TXT_229_1 {
            get {
                return ResourceManager.GetString("TXT_229_1", resourceCulture);
            }
        }
        
        public static string TXT_229_2 {
            get {
                return ResourceManager.GetString("TXT_229_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_23_1 follows TXT_229_2 for the same text-ordering reason as TXT_22_1. After TXT_2,
        /// the 2 of 229 sorts before the 3 of 23, and after TXT_23, the underscore sorts before the
        /// 0 of the 230 run that follows.
        /// </summary>
        public static string TXT_23_1 {
            get {
                return ResourceManager.GetString("TXT_23_1", resourceCulture);
            }
        }
        
        public static string TXT_23_2 {
            get {
                return ResourceManager.GetString("TXT_23_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// From 230 through 239 each number again has both a _1 and a _2 property, each doing its
        /// own GetString call with its own literal.
        /// </summary>
        public static string TXT_230_1 {
            get {
                return ResourceManager.GetString("TXT_230_1", resourceCulture);
            }
        }
        
        public static string TXT_230_2 {
            get {
                return ResourceManager.GetString("TXT_230_2", resourceCulture);
            }
        }
        
        public static string TXT_231_1 {
            get {
                return ResourceManager.GetString("TXT_231_1", resourceCulture);
            }
        }
        
        public static string TXT_231_2 {
            get {
                return ResourceManager.GetString("TXT_231_2", resourceCulture);
            }
        }
        
        public static string TXT_232_1 {
            get {
                return ResourceManager.GetString("TXT_232_1", resourceCulture);
            }
        }
        
        public static string TXT_232_2 {
            get {
                return ResourceManager.GetString("TXT_232_2", resourceCulture);
            }
        }
        
        public static string TXT_233_1 {
            get {
                return ResourceManager.GetString("TXT_233_1", resourceCulture);
            }
        }
        
        public static string TXT_233_2 {
            get {
                return ResourceManager.GetString("TXT_233_2", resourceCulture);
            }
        }
        
        public static string TXT_234_1 {
            get {
                return ResourceManager.GetString("TXT_234_1", resourceCulture);
            }
        }
        
        public static string TXT_234_2 {
            get {
                return ResourceManager.GetString("TXT_234_2", resourceCulture);
            }
        }
        
        public static string TXT_235_1 {
            get {
                return ResourceManager.GetString("TXT_235_1", resourceCulture);
            }
        }
        
        public static string TXT_235_2 {
            get {
                return ResourceManager.GetString("TXT_235_2", resourceCulture);
            }
        }
        
        public static string TXT_236_1 {
            get {
                return ResourceManager.GetString("TXT_236_1", resourceCulture);
            }
        }
        
        public static string TXT_236_2 {
            get {
                return ResourceManager.GetString("TXT_236_2", resourceCulture);
            }
        }
        
        public static string TXT_237_1 {
            get {
                return ResourceManager.GetString("TXT_237_1", resourceCulture);
            }
        }
        
        public static string TXT_237_2 {
            get {
                return ResourceManager.GetString("TXT_237_2", resourceCulture);
            }
        }
        
        public static string TXT_238_1 {
            get {
                return ResourceManager.GetString("TXT_238_1", resourceCulture);
            }
        }
        
        public static string TXT_238_2 {
            get {
                return ResourceManager.GetString("TXT_238_2", resourceCulture);
            }
        }
        
        public static string TXT_239_1 {
            get {
                return ResourceManager.GetString("TXT_239_1", resourceCulture);
            }
        }
        
        public static string TXT_239_2 {
            get {
                return ResourceManager.GetString("TXT_239_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_24_1 and TXT_24_2 split the 23x run from the 24x run. The comparison is the same as
        /// for 22 and 23: the underscore after 24 sorts ahead of the 0 of 240.
        /// </summary>
        public static string TXT_24_1 {
            get {
                return ResourceManager.GetString("TXT_24_1", resourceCulture);
            }
        }
        
        public static string TXT_24_2 {
            get {
                return ResourceManager.GetString("TXT_24_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 240 to 249 entries keep the paired pattern. A caller reading both halves of a pair
        /// performs two independent lookups, each with the culture current at its own moment.
        /// </summary>
        public static string TXT_240_1 {
            get {
                return ResourceManager.GetString("TXT_240_1", resourceCulture);
            }
        }
        
        public static string TXT_240_2 {
            get {
                return ResourceManager.GetString("TXT_240_2", resourceCulture);
            }
        }
        
        public static string TXT_241_1 {
            get {
                return ResourceManager.GetString("TXT_241_1", resourceCulture);
            }
        }
        
        public static string TXT_241_2 {
            get {
                return ResourceManager.GetString("TXT_241_2", resourceCulture);
            }
        }
        
        public static string TXT_242_1 {
            get {
                return ResourceManager.GetString("TXT_242_1", resourceCulture);
            }
        }
        
        public static string TXT_242_2 {
            get {
                return ResourceManager.GetString("TXT_242_2", resourceCulture);
            }
        }
        
        public static string TXT_243_1 {
            get {
                return ResourceManager.GetString("TXT_243_1", resourceCulture);
            }
        }
        
        public static string TXT_243_2 {
            get {
                return ResourceManager.GetString("TXT_243_2", resourceCulture);
            }
        }
        
        public static string TXT_244_1 {
            get {
                return ResourceManager.GetString("TXT_244_1", resourceCulture);
            }
        }
        
        public static string TXT_244_2 {
            get {
                return ResourceManager.GetString("TXT_244_2", resourceCulture);
            }
        }
        
        public static string TXT_245_1 {
            get {
                return ResourceManager.GetString("TXT_245_1", resourceCulture);
            }
        }
        
        public static string TXT_245_2 {
            get {
                return ResourceManager.GetString("TXT_245_2", resourceCulture);
            }
        }
        
        public static string TXT_246_1 {
            get {
                return ResourceManager.GetString("TXT_246_1", resourceCulture);
            }
        }
        
        public static string TXT_246_2 {
            get {
                return ResourceManager.GetString("TXT_246_2", resourceCulture);
            }
        }
        
        public static string TXT_247_1 {
            get {
                return ResourceManager.GetString("TXT_247_1", resourceCulture);
            }
        }
        
        public static string TXT_247_2 {
            get {
                return ResourceManager.GetString("TXT_247_2", resourceCulture);
            }
        }
        
        public static string TXT_248_1 {
            get {
                return ResourceManager.GetString("TXT_248_1", resourceCulture);
            }
        }
        
        public static string TXT_248_2 {
            get {
                return ResourceManager.GetString("TXT_248_2", resourceCulture);
            }
        }
        
        public static string TXT_249_1 {
            get {
                return ResourceManager.GetString("TXT_249_1", resourceCulture);
            }
        }
        
        public static string TXT_249_2 {
            get {
                return ResourceManager.GetString("TXT_249_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_25_1 and TXT_25_2 separate the 24x and 25x runs, placed by the same text comparison
        /// on the character after TXT_25.
        /// </summary>
        public static string TXT_25_1 {
            get {
                return ResourceManager.GetString("TXT_25_1", resourceCulture);
            }
        }
        
        public static string TXT_25_2 {
            get {
                return ResourceManager.GetString("TXT_25_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// 250 through 255 still come as _1, _2 pairs. The pairing stops after TXT_255_2, and
        /// nothing in the getters enforces it; it holds only because the properties were written
        /// that way.
        /// </summary>
        public static string TXT_250_1 {
            get {
                return ResourceManager.GetString("TXT_250_1", resourceCulture);
            }
        }
        
        public static string TXT_250_2 {
            get {
                return ResourceManager.GetString("TXT_250_2", resourceCulture);
            }
        }
        
        public static string TXT_251_1 {
            get {
                return ResourceManager.GetString("TXT_251_1", resourceCulture);
            }
        }
        
        public static string TXT_251_2 {
            get {
                return ResourceManager.GetString("TXT_251_2", resourceCulture);
            }
        }
        
        public static string TXT_252_1 {
            get {
                return ResourceManager.GetString("TXT_252_1", resourceCulture);
            }
        }
        
        public static string TXT_252_2 {
            get {
                return ResourceManager.GetString("TXT_252_2", resourceCulture);
            }
        }
        
        public static string TXT_253_1 {
            get {
                return ResourceManager.GetString("TXT_253_1", resourceCulture);
            }
        }
        
        public static string TXT_253_2 {
            get {
                return ResourceManager.GetString("TXT_253_2", resourceCulture);
            }
        }
        
        public static string TXT_254_1 {
            get {
                return ResourceManager.GetString("TXT_254_1", resourceCulture);
            }
        }
        
        public static string TXT_254_2 {
            get {
                return ResourceManager.GetString("TXT_254_2", resourceCulture);
            }
        }
        
        public static string TXT_255_1 {
            get {
                return ResourceManager.GetString("TXT_255_1", resourceCulture);
            }
        }
        
        public static string TXT_255_2 {
            get {
                return ResourceManager.GetString("TXT_255_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// From 256 the pattern changes: 256 through 259 each have only a _1 property and no _2
        /// counterpart in this block. Code that builds a key by appending _2 for one of these
        /// numbers has no matching property here to call.
        /// </summary>
        public static string TXT_256_1 {
            get {
                return ResourceManager.GetString("TXT_256_1", resourceCulture);
            }
        }
        
        public static string TXT_257_1 {
            get {
                return ResourceManager.GetString("TXT_257_1", resourceCulture);
            }
        }
        
        public static string TXT_258_1 {
            get {
                return ResourceManager.GetString("TXT_258_1", resourceCulture);
            }
        }
        
        public static string TXT_259_1 {
            get {
                return ResourceManager.GetString("TXT_259_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_26_1 and TXT_26_2 break into the 25x run. Because 26 still has both halves, the
        /// single-key pattern of the surrounding three-digit numbers does not apply to it.
        /// </summary>
        public static string TXT_26_1 {
            get {
                return ResourceManager.GetString("TXT_26_1", resourceCulture);
            }
        }
        
        public static string TXT_26_2 {
            get {
                return ResourceManager.GetString("TXT_26_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// 260 through 269 each provide only a _1 property. Each is still an independent lookup, so
        /// a culture change affects them the same way as the paired keys above.
        /// </summary>
        public static string TXT_260_1 {
            get {
                return ResourceManager.GetString("TXT_260_1", resourceCulture);
            }
        }
        
        public static string TXT_261_1 {
            get {
                return ResourceManager.GetString("TXT_261_1", resourceCulture);
            }
        }
        
        public static string TXT_262_1 {
            get {
                return ResourceManager.GetString("TXT_262_1", resourceCulture);
            }
        }
        
        public static string TXT_263_1 {
            get {
                return ResourceManager.GetString("TXT_263_1", resourceCulture);
            }
        }
        
        public static string TXT_264_1 {
            get {
                return ResourceManager.GetString("TXT_264_1", resourceCulture);
            }
        }
        
        public static string TXT_265_1 {
            get {
                return ResourceManager.GetString("TXT_265_1", resourceCulture);
            }
        }
        
        public static string TXT_266_1 {
            get {
                return ResourceManager.GetString("TXT_266_1", resourceCulture);
            }
        }
        
        public static string TXT_267_1 {
            get {
                return ResourceManager.GetString("TXT_267_1", resourceCulture);
            }
        }
        
        public static string TXT_268_1 {
            get {
                return ResourceManager.GetString("TXT_268_1", resourceCulture);
            }
        }
        
        public static string TXT_269_1 {
            get {
                return ResourceManager.GetString("TXT_269_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_27_1 and TXT_27_2 come before TXT_270_1 because the underscore after 27 sorts ahead
        /// of the 0 of 270. The two-digit key 27 has both halves while the 27x three-digit keys
        /// that follow have only _1.
        /// </summary>
        public static string TXT_27_1 {
            get {
                return ResourceManager.GetString("TXT_27_1", resourceCulture);
            }
        }
        
        public static string TXT_27_2 {
            get {
                return ResourceManager.GetString("TXT_27_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// 270 through 279 offer _1 properties only, continuing the single-key pattern that began
        /// at 256.
        /// </summary>
        public static string TXT_270_1 {
            get {
                return ResourceManager.GetString("TXT_270_1", resourceCulture);
            }
        }
        
        public static string TXT_271_1 {
            get {
                return ResourceManager.GetString("TXT_271_1", resourceCulture);
            }
        }
        
        public static string TXT_272_1 {
            get {
                return ResourceManager.GetString("TXT_272_1", resourceCulture);
            }
        }
        
        public static string TXT_273_1 {
            get {
                return ResourceManager.GetString("TXT_273_1", resourceCulture);
            }
        }
        
        public static string TXT_274_1 {
            get {
                return ResourceManager.GetString("TXT_274_1", resourceCulture);
            }
        }
        
        public static string TXT_275_1 {
            get {
                return ResourceManager.GetString("TXT_275_1", resourceCulture);
            }
        }
        
        public static string TXT_276_1 {
            get {
                return ResourceManager.GetString("TXT_276_1", resourceCulture);
            }
        }
        
        public static string TXT_277_1 {
            get {
                return ResourceManager.GetString("TXT_277_1", resourceCulture);
            }
        }
        
        public static string TXT_278_1 {
            get {
                return ResourceManager.GetString("TXT_278_1", resourceCulture);
            }
        }
        
        public static string TXT_279_1 {
            get {
                return ResourceManager.GetString("TXT_279_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_28_1 and TXT_28_2 again sit between the 27x and 28x runs by the same text
        /// comparison, and again come as a pair.
        /// </summary>
        public static string TXT_28_1 {
            get {
                return ResourceManager.GetString("TXT_28_1", resourceCulture);
            }
        }
        
        public static string TXT_28_2 {
            get {
                return ResourceManager.GetString("TXT_28_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// 280 through 288 are single-key entries with only a _1 property each.
        /// </summary>
        public static string TXT_280_1 {
            get {
                return ResourceManager.GetString("TXT_280_1", resourceCulture);
            }
        }
        
        public static string TXT_281_1 {
            get {
                return ResourceManager.GetString("TXT_281_1", resourceCulture);
            }
        }
        
        public static string TXT_282_1 {
            get {
                return ResourceManager.GetString("TXT_282_1", resourceCulture);
            }
        }
        
        public static string TXT_283_1 {
            get {
                return ResourceManager.GetString("TXT_283_1", resourceCulture);
            }
        }
        
        public static string TXT_284_1 {
            get {
                return ResourceManager.GetString("TXT_284_1", resourceCulture);
            }
        }
        
        public static string TXT_285_1 {
            get {
                return ResourceManager.GetString("TXT_285_1", resourceCulture);
            }
        }
        
        public static string TXT_286_1 {
            get {
                return ResourceManager.GetString("TXT_286_1", resourceCulture);
            }
        }
        
        public static string TXT_287_1 {
            get {
                return ResourceManager.GetString("TXT_287_1", resourceCulture);
            }
        }
        
        public static string TXT_288_1 {
            get {
                return ResourceManager.GetString("TXT_288_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// At 289 the pairing returns: TXT_289_1 is followed by TXT_289_2, so this number is
        /// handled differently from its neighbors 288 and 291.
        /// </summary>
        public static string TXT_289_1 {
            get {
                return ResourceManager.GetString("TXT_289_1", resourceCulture);
            }
        }
        
        public static string TXT_289_2 {
            get {
                return ResourceManager.GetString("TXT_289_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_29_1 and TXT_29_2 fall between TXT_289_2 and TXT_290_1. After TXT_2, the 8 of 289
        /// sorts before the 9 of 29, and after TXT_29, the underscore sorts before the 0 of 290.
        /// </summary>
        public static string TXT_29_1 {
            get {
                return ResourceManager.GetString("TXT_29_1", resourceCulture);
            }
        }
        
        public static string TXT_29_2 {
            get {
                return ResourceManager.GetString("TXT_29_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// 290 keeps both halves, like 289. These two are the only three-digit numbers from 256
        /// onward in this block with a _2 property.
        /// </summary>
        public static string TXT_290_1 {
            get {
                return ResourceManager.GetString("TXT_290_1", resourceCulture);
            }
        }
        
        public static string TXT_290_2 {
            get {
                return ResourceManager.GetString("TXT_290_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// 291 through 298 provide only _1 properties. The three-digit run of this block ends at
        /// TXT_298_1.
        /// </summary>
        public static string TXT_291_1 {
            get {
                return ResourceManager.GetString("TXT_291_1", resourceCulture);
            }
        }
        
        public static string TXT_292_1 {
            get {
                return ResourceManager.GetString("TXT_292_1", resourceCulture);
            }
        }
        
        public static string TXT_293_1 {
            get {
                return ResourceManager.GetString("TXT_293_1", resourceCulture);
            }
        }
        
        public static string TXT_294_1 {
            get {
                return ResourceManager.GetString("TXT_294_1", resourceCulture);
            }
        }
        
        public static string TXT_295_1 {
            get {
                return ResourceManager.GetString("TXT_295_1", resourceCulture);
            }
        }
        
        public static string TXT_296_1 {
            get {
                return ResourceManager.GetString("TXT_296_1", resourceCulture);
            }
        }
        
        public static string TXT_297_1 {
            get {
                return ResourceManager.GetString("TXT_297_1", resourceCulture);
            }
        }
        
        public static string TXT_298_1 {
            get {
                return ResourceManager.GetString("TXT_298_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_3_1 follows TXT_298_1 because, after the shared prefix TXT_, the 3 sorts after the
        /// 2. The single-digit key has only a _1 property.
        /// </summary>
        public static string TXT_3_1 {
            get {
                return ResourceManager.GetString("TXT_3_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_30_1 comes right after TXT_3_1 because the underscore after 3 sorts ahead of the 0
        /// of 30. From here the block runs through two-digit keys, mostly in _1, _2 pairs.
        /// </summary>
        public static string TXT_30_1 {
            get {
                return ResourceManager.GetString("TXT_30_1", resourceCulture);
            }
        }
        
        public static string TXT_30_2 {
            get {
                return ResourceManager.GetString("TXT_30_2", resourceCulture);
            }
        }
        
        public static string TXT_31_1 {
            get {
                return ResourceManager.GetString("TXT_31_1", resourceCulture);
            }
        }
        
        public static string TXT_31_2 {
            get {
                return ResourceManager.GetString("TXT_31_2", resourceCulture);
            }
        }
        
        public static string TXT_32_1 {
            get {
                return ResourceManager.GetString("TXT_32_1", resourceCulture);
            }
        }
        
        public static string TXT_32_2 {
            get {
                return ResourceManager.GetString("TXT_32_2", resourceCulture);
            }
        }
        
        public static string TXT_33_1 {
            get {
                return ResourceManager.GetString("TXT_33_1", resourceCulture);
            }
        }
        
        public static string TXT_33_2 {
            get {
                return ResourceManager.GetString("TXT_33_2", resourceCulture);
            }
        }
        
        public static string TXT_34_1 {
            get {
                return ResourceManager.GetString("TXT_34_1", resourceCulture);
            }
        }
        
        public static string TXT_34_2 {
            get {
                return ResourceManager.GetString("TXT_34_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_35_1 has no _2 partner, unlike 34 before it and 36 after it, so a caller that
        /// derives a _2 key from a number cannot assume every two-digit number has one.
        /// </summary>
        public static string TXT_35_1 {
            get {
                return ResourceManager.GetString("TXT_35_1", resourceCulture);
            }
        }
        
        public static string TXT_36_1 {
            get {
                return ResourceManager.GetString("TXT_36_1", resourceCulture);
            }
        }
        
        public static string TXT_36_2 {
            get {
                return ResourceManager.GetString("TXT_36_2", resourceCulture);
            }
        }
        
        public static string TXT_37_1 {
            get {
                return ResourceManager.GetString("TXT_37_1", resourceCulture);
            }
        }
        
        public static string TXT_37_2 {
            get {
                return ResourceManager.GetString("TXT_37_2", resourceCulture);
            }
        }
        
        public static string TXT_38_1 {
            get {
                return ResourceManager.GetString("TXT_38_1", resourceCulture);
            }
        }
        
        public static string TXT_38_2 {
            get {
                return ResourceManager.GetString("TXT_38_2", resourceCulture);
            }
        }
        
        public static string TXT_39_1 {
            get {
                return ResourceManager.GetString("TXT_39_1", resourceCulture);
            }
        }
        
        public static string TXT_39_2 {
            get {
                return ResourceManager.GetString("TXT_39_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_4_1 is placed after TXT_39_2 because the 4 sorts after the 3 following TXT_. Like
        /// TXT_3_1 it has only a _1 property.
        /// </summary>
        public static string TXT_4_1 {
            get {
                return ResourceManager.GetString("TXT_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 40 to 49 entries are pairs except 43, which has only a _1 property.
        /// </summary>
        public static string TXT_40_1 {
            get {
                return ResourceManager.GetString("TXT_40_1", resourceCulture);
            }
        }
        
        public static string TXT_40_2 {
            get {
                return ResourceManager.GetString("TXT_40_2", resourceCulture);
            }
        }
        
        public static string TXT_41_1 {
            get {
                return ResourceManager.GetString("TXT_41_1", resourceCulture);
            }
        }
        
        public static string TXT_41_2 {
            get {
                return ResourceManager.GetString("TXT_41_2", resourceCulture);
            }
        }
        
        public static string TXT_42_1 {
            get {
                return ResourceManager.GetString("TXT_42_1", resourceCulture);
            }
        }
        
        public static string TXT_42_2 {
            get {
                return ResourceManager.GetString("TXT_42_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_43_1 stands alone: the next property is TXT_44_1, so there is no TXT_43_2 getter in
        /// this block.
        /// </summary>
        public static string TXT_43_1 {
            get {
                return ResourceManager.GetString("TXT_43_1", resourceCulture);
            }
        }
        
        public static string TXT_44_1 {
            get {
                return ResourceManager.GetString("TXT_44_1", resourceCulture);
            }
        }
        
        public static string TXT_44_2 {
            get {
                return ResourceManager.GetString("TXT_44_2", resourceCulture);
            }
        }
        
        public static string TXT_45_1 {
            get {
                return ResourceManager.GetString("TXT_45_1", resourceCulture);
            }
        }
        
        public static string TXT_45_2 {
            get {
                return ResourceManager.GetString("TXT_45_2", resourceCulture);
            }
        }
        
        public static string TXT_46_1 {
            get {
                return ResourceManager.GetString("TXT_46_1", resourceCulture);
            }
        }
        
        public static string TXT_46_2 {
            get {
                return ResourceManager.GetString("TXT_46_2", resourceCulture);
            }
        }
        
        public static string TXT_47_1 {
            get {
                return ResourceManager.GetString("TXT_47_1", resourceCulture);
            }
        }
        
        public static string TXT_47_2 {
            get {
                return ResourceManager.GetString("TXT_47_2", resourceCulture);
            }
        }
        
        public static string TXT_48_1 {
            get {
                return ResourceManager.GetString("TXT_48_1", resourceCulture);
            }
        }
        
        public static string TXT_48_2 {
            get {
                return ResourceManager.GetString("TXT_48_2", resourceCulture);
            }
        }
        
        public static string TXT_49_1 {
            get {
                return ResourceManager.GetString("TXT_49_1", resourceCulture);
            }
        }
        
        public static string TXT_49_2 {
            get {
                return ResourceManager.GetString("TXT_49_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_5_1 follows TXT_49_2 by the same rule as TXT_4_1, and is again a single _1 key.
        /// </summary>
        public static string TXT_5_1 {
            get {
                return ResourceManager.GetString("TXT_5_1", resourceCulture);
            }
        }
        
        public static string TXT_50_1 {
            get {
                return ResourceManager.GetString("TXT_50_1", resourceCulture);
            }
        }
        
        public static string TXT_50_2 {
            get {
                return ResourceManager.GetString("TXT_50_2", resourceCulture);
            }
        }
        
        public static string TXT_51_1 {
            get {
                return ResourceManager.GetString("TXT_51_1", resourceCulture);
            }
        }
        
        public static string TXT_51_2 {
            get {
                return ResourceManager.GetString("TXT_51_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_53_1 directly follows TXT_51_2. The number 52 has no property in this block, so the
        /// numbering between the two-digit keys is not continuous.
        /// </summary>
        public static string TXT_53_1 {
            get {
                return ResourceManager.GetString("TXT_53_1", resourceCulture);
            }
        }
        
        public static string TXT_53_2 {
            get {
                return ResourceManager.GetString("TXT_53_2", resourceCulture);
            }
        }
        
        public static string TXT_54_1 {
            get {
                return ResourceManager.GetString("TXT_54_1", resourceCulture);
            }
        }
        
        public static string TXT_54_2 {
            get {
                return ResourceManager.GetString("TXT_54_2", resourceCulture);
            }
        }
        
        public static string TXT_55_1 {
            get {
                return ResourceManager.GetString("TXT_55_1", resourceCulture);
            }
        }
        
        public static string TXT_55_2 {
            get {
                return ResourceManager.GetString("TXT_55_2", resourceCulture);
            }
        }
        
        public static string TXT_56_1 {
            get {
                return ResourceManager.GetString("TXT_56_1", resourceCulture);
            }
        }
        
        public static string TXT_56_2 {
            get {
                return ResourceManager.GetString("TXT_56_2", resourceCulture);
            }
        }
        
        public static string TXT_57_1 {
            get {
                return ResourceManager.GetString("TXT_57_1", resourceCulture);
            }
        }
        
        public static string TXT_57_2 {
            get {
                return ResourceManager.GetString("TXT_57_2", resourceCulture);
            }
        }
        
        public static string TXT_58_1 {
            get {
                return ResourceManager.GetString("TXT_58_1", resourceCulture);
            }
        }
        
        public static string TXT_58_2 {
            get {
                return ResourceManager.GetString("TXT_58_2", resourceCulture);
            }
        }
        
        public static string TXT_59_1 {
            get {
                return ResourceManager.GetString("TXT_59_1", resourceCulture);
            }
        }
        
        public static string TXT_59_2 {
            get {
                return ResourceManager.GetString("TXT_59_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_6_1 opens the 6x section after TXT_59_2 and has only a _1 property.
        /// </summary>
        public static string TXT_6_1 {
            get {
                return ResourceManager.GetString("TXT_6_1", resourceCulture);
            }
        }
        
        public static string TXT_60_1 {
            get {
                return ResourceManager.GetString("TXT_60_1", resourceCulture);
            }
        }
        
        public static string TXT_60_2 {
            get {
                return ResourceManager.GetString("TXT_60_2", resourceCulture);
            }
        }
        
        public static string TXT_61_1 {
            get {
                return ResourceManager.GetString("TXT_61_1", resourceCulture);
            }
        }
        
        public static string TXT_61_2 {
            get {
                return ResourceManager.GetString("TXT_61_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_62_1 has no _2 partner, unlike 61 before it and 63 after it.
        /// </summary>
        public static string TXT_62_1 {
            get {
                return ResourceManager.GetString("TXT_62_1", resourceCulture);
            }
        }
        
        public static string TXT_63_1 {
            get {
                return ResourceManager.GetString("TXT_63_1", resourceCulture);
            }
        }
        
        public static string TXT_63_2 {
            get {
                return ResourceManager.GetString("TXT_63_2", resourceCulture);
            }
        }
        
        public static string TXT_64_1 {
            get {
                return ResourceManager.GetString("TXT_64_1", resourceCulture);
            }
        }
        
        public static string TXT_64_2 {
            get {
                return ResourceManager.GetString("TXT_64_2", resourceCulture);
            }
        }
        
        public static string TXT_65_1 {
            get {
                return ResourceManager.GetString("TXT_65_1", resourceCulture);
            }
        }
        
        public static string TXT_65_2 {
            get {
                return ResourceManager.GetString("TXT_65_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_66_1 is another single-key entry inside a mostly paired run.
        /// </summary>
        public static string TXT_66_1 {
            get {
                return ResourceManager.GetString("TXT_66_1", resourceCulture);
            }
        }
        
        public static string TXT_67_1 {
            get {
                return ResourceManager.GetString("TXT_67_1", resourceCulture);
            }
        }
        
        public static string TXT_67_2 {
            get {
                return ResourceManager.GetString("TXT_67_2", resourceCulture);
            }
        }
        
        public static string TXT_68_1 {
            get {
                return ResourceManager.GetString("TXT_68_1", resourceCulture);
            }
        }
        
        public static string TXT_68_2 {
            get {
                return ResourceManager.GetString("TXT_68_2", resourceCulture);
            }
        }
        
        public static string TXT_69_1 {
            get {
                return ResourceManager.GetString("TXT_69_1", resourceCulture);
            }
        }
        
        public static string TXT_69_2 {
            get {
                return ResourceManager.GetString("TXT_69_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_7_1 opens the 7x section after TXT_69_2 and, like 3 to 6, has only a _1 property.
        /// </summary>
        public static string TXT_7_1 {
            get {
                return ResourceManager.GetString("TXT_7_1", resourceCulture);
            }
        }
        
        public static string TXT_70_1 {
            get {
                return ResourceManager.GetString("TXT_70_1", resourceCulture);
            }
        }
        
        public static string TXT_70_2 {
            get {
                return ResourceManager.GetString("TXT_70_2", resourceCulture);
            }
        }
        
        public static string TXT_71_1 {
            get {
                return ResourceManager.GetString("TXT_71_1", resourceCulture);
            }
        }
        
        public static string TXT_71_2 {
            get {
                return ResourceManager.GetString("TXT_71_2", resourceCulture);
            }
        }
        
        public static string TXT_72_1 {
            get {
                return ResourceManager.GetString("TXT_72_1", resourceCulture);
            }
        }
        
        public static string TXT_72_2 {
            get {
                return ResourceManager.GetString("TXT_72_2", resourceCulture);
            }
        }
        
        public static string TXT_73_1 {
            get {
                return ResourceManager.GetString("TXT_73_1", resourceCulture);
            }
        }
        
        public static string TXT_73_2 {
            get {
                return ResourceManager.GetString("TXT_73_2", resourceCulture);
            }
        }
        
        public static string TXT_74_1 {
            get {
                return ResourceManager.GetString("TXT_74_1", resourceCulture);
            }
        }
        
        public static string TXT_74_2 {
            get {
                return ResourceManager.GetString("TXT_74_2", resourceCulture);
            }
        }
        
        public static string TXT_75_1 {
            get {
                return ResourceManager.GetString("TXT_75_1", resourceCulture);
            }
        }
        
        public static string TXT_75_2 {
            get {
                return ResourceManager.GetString("TXT_75_2", resourceCulture);
            }
        }
        
        public static string TXT_76_1 {
            get {
                return ResourceManager.GetString("TXT_76_1", resourceCulture);
            }
        }
        
        public static string TXT_76_2 {
            get {
                return ResourceManager.GetString("TXT_76_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_77_1 and TXT_78_1 below it are both single-key entries; the pairing resumes with
        /// TXT_79_1 and TXT_79_2.
        /// </summary>
        public static string TXT_77_1 {
            get {
                return ResourceManager.GetString("TXT_77_1", resourceCulture);
            }
        }
        
        public static string TXT_78_1 {
            get {
                return ResourceManager.GetString("TXT_78_1", resourceCulture);
            }
        }
        
        public static string TXT_79_1 {
            get {
                return ResourceManager.GetString("TXT_79_1", resourceCulture);
            }
        }
        
        public static string TXT_79_2 {
            get {
                return ResourceManager.GetString("TXT_79_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// TXT_8_1 and TXT_8_2 close the block. Unlike the single-digit keys 3 through 7, the
        /// number 8 has both halves. It sorts after TXT_79_2 because the 8 follows the 7 right
        /// after TXT_.
        /// </summary>
        public static string TXT_8_1 {
            get {
                return ResourceManager.GetString("TXT_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with every getter here, this one has no setter, so the text cannot be replaced
        /// through this class; it changes only through the entry the literal selects or through
        /// resourceCulture.
        /// </summary>
        public static string TXT_8_2 {
            get {
                return ResourceManager.GetString("TXT_8_2", resourceCulture);
            }
        }
    }
}
