/*
 * Picks one set of layout numbers for the primary monitor's exact pixel size when a Resolution is
 * constructed, and records the matching skin folder path. The constructor calls one setX method
 * and one setY method. The setX methods write only X and Width fields and the setY methods write
 * only Y and Height fields, so each pair writes disjoint fields and their call order does not
 * change the result. Any field the chosen pair does not assign keeps its default of 0, and nothing
 * in this class writes the fields again after construction.
 */
using System.Windows.Forms;

namespace Obvilia{
    /// <summary>
    /// Holds per-resolution layout values read once at construction; every field not set by the
    /// chosen setX/setY pair stays 0, so the values act as offsets added to a 1024x768 base layout
    /// rather than absolute sizes.
    /// </summary>
    public class Resolution{
        /// <summary>
        /// Width fields grow by the screen width's excess over 1024 minus 3: for 1920 wide, 1920 -
        /// 1024 - 3 = 893, and for 800 wide, 800 - 1024 - 3 = -227.
        /// </summary>
        public int tabConCheckMissionWidth;
        public int tabConCheckMissionHeight;
        public int tabConfigWidth;
        public int tabConfigHeight;
        public int dGridStateX;
        public int dGridStateY;
        public int dGridTypeX;
        public int dGridPriX;
        /// <summary>
        /// Only setY1200, setY1080, setY1050, setY1024, setY900 and setY600 assign this and
        /// dGridStateY; at 1280x800, 1280x768 and 1280x720 both stay 0.
        /// </summary>
        public int dGridStateHeight;
        /// <summary>
        /// In every setX except setX800, groupBoxConfig2X and 6X equal dGridStateX, 3X and 8X equal
        /// dGridTypeX, and 1X and 4X equal dGridPriX.
        /// </summary>
        public int groupBoxConfig1X;
        public int groupBoxConfig1Y;
        public int groupBoxConfig2X;
        public int groupBoxConfig3X;
        public int groupBoxConfig6X;
        public int groupBoxConfig6Y;
        /// <summary>
        /// This field has no X counterpart, while groupBoxConfig2X, 3X, 4X and 8X have no Y
        /// counterpart, so those boxes get an offset on one axis only.
        /// </summary>
        public int groupBoxConfig5Y;
        public int groupBoxConfig4X;
        public int groupBoxConfig8X;
        public int btnOkX;
        public int btnOkY;
        public int dGridRepeatMissionTitleWidth;
        public int dGridRepeatMissionMemoWidth;
        public int pwdPanX;
        /// <summary>
        /// Wherever a setY method assigns pwdPanY and pwdTipY it gives them the same value, for
        /// example 70 for 1920x1200 and -30 for the 600-high sizes.
        /// </summary>
        public int pwdPanY;
        public int pwdTipX;
        public int pwdTipY;
        public int pwdTipWidth;
        public int btnExportX;
        public int btnExportY;
        public int preViewDocX;
        public int preViewDocY;
        public int preViewDocWidth;
        /// <summary>
        /// Spelled with a lowercase v, unlike the other preViewDoc fields, so any reference must
        /// use this exact name.
        /// </summary>
        public int previewDocHeight;
        public int noPrintPreviewWidth;
        public int noPrintPreviewHeight;
        /// <summary>
        /// Every path through the constructor replaces this initializer with a relative folder that
        /// ends in a slash, so a file name can be appended directly.
        /// </summary>
        public string _skinPath="";

        /// <summary>
        /// Matches the exact primary monitor size against a fixed list; the first matching pair
        /// wins and returns, and any size not listed, including scaled or secondary-monitor sizes,
        /// falls through to the 1024x768 values.
        /// </summary>
        public Resolution(){
            int width, height;
            width = SystemInformation.PrimaryMonitorSize.Width;
            // Reads PrimaryMonitorSize a second time; both reads give the same monitor, so width
            // and height come from the primary screen only.
            height = SystemInformation.PrimaryMonitorSize.Height;
            // Each branch compares both dimensions exactly. For example, a 1366x768 primary
            // monitor matches none of them and reaches the fallback at the end.
            if(width == 1920 && height == 1200){
                setX1920();
                setY1200();
                this._skinPath = "skins/skins1920.1200/";
                return;
            }
            if(width == 1920 && height == 1080){
                setX1920();
                setY1080();
                this._skinPath = "skins/skins1920.1080/";
                return;
            }
            if(width == 1680 && height == 1050){
                setX1680();
                setY1050();
                this._skinPath = "skins/skins1680.1050/";
                return;
            }
            // 1600x1080 pairs the 1600 widths with the 1080 heights but reuses the 1680x1050 skin
            // folder, so that folder must exist for both sizes.
            if(width == 1600 && height == 1080){
                setX1600();
                setY1080();
                this._skinPath = "skins/skins1680.1050/";
                return;
            }
            if(width == 1600 && height == 900){
                setX1600();
                setY900();
                this._skinPath = "skins/skins1600.900/";
                return;
            }
            if(width == 1440 && height == 900){
                setX1440();
                setY900();
                this._skinPath = "skins/skins1440.900/";
                return;
            }
            if(width == 1280 && height == 1024){
                setX1280();
                setY1024();
                // 1280x1024 uses the root skins folder instead of a size-specific subfolder.
                this._skinPath = "skins/";
                return;
            }
            if(width == 1280 && height == 768){
                setX1280();
                setY768();
                this._skinPath = "skins/skins1280.768/";
                return;
            }
            // 1280x720 and 1280x800 share the 1280x768 skin folder; only their heights differ.
            if(width == 1280 && height == 720){
                setX1280();
                setY720();
                this._skinPath = "skins/skins1280.768/";
                return;
            }
            if(width == 1280 && height == 800){
                setX1280();
                setY800();
                this._skinPath = "skins/skins1280.768/";
                return;
            }
            // This is the only branch that yields negative width offsets, through setX800.
            if(width == 800 && height == 600){
                setX800();
                setY600();
                this._skinPath = "skins/skins800.600/";
                return;
            }
            // 1024x600 keeps every width and X field at 0 because setX1024 is empty. It takes its
            // heights from setY600, the same table 800x600 uses.
            if(width == 1024 && height == 600){
                setX1024();
                setY600();
                this._skinPath = "skins/skins1024.600/";
                return;
            }
            // Fallback for every unlisted resolution: setX1024 and setY768 set nothing, leaving
            // all offsets at 0 with the 1024x768 skin.
            setX1024();
            setY768();
            this._skinPath = "skins/skins1024.768/";
        }

        //1920*1080 & 1920*1200
        private void setX1920(){
            // Writes only X and Width fields. The Y and Height fields come from setY1200 or
            // setY1080, whichever the constructor pairs with this method.
            tabConCheckMissionWidth = 893;
            tabConfigWidth = 893;
            dGridStateX = 150;
            dGridTypeX = 230;
            dGridPriX = 320;
            groupBoxConfig1X = 320;
            groupBoxConfig2X = 150;
            groupBoxConfig3X = 230;
            groupBoxConfig6X = 150;
            groupBoxConfig4X = 320;
            groupBoxConfig8X = 230;
            btnOkX = 430;
            // Title plus memo widths, 483 + 410 = 893, equal tabConCheckMissionWidth, so the two
            // grid columns together grow by the same amount as the tab.
            dGridRepeatMissionTitleWidth = 483;
            dGridRepeatMissionMemoWidth = 410;
            pwdPanX = 200;
            pwdTipX = 330;
            pwdTipWidth = 330;
            btnExportX = 880;
            preViewDocX = 40;
            preViewDocWidth = 840;
            noPrintPreviewWidth = 790;
        }

        //1600*1080 & 1600*900
        private void setX1600(){
            // Serves both 1600x1080 and 1600x900. The 573 follows the same rule as the other
            // tables, 1600 - 1024 - 3, and the two repeat-mission columns split it as 303 + 270.
            tabConCheckMissionWidth = 573;
            tabConfigWidth = 573;
            dGridStateX = 100;
            dGridTypeX = 170;
            dGridPriX = 250;
            groupBoxConfig1X = 250;
            groupBoxConfig2X = 100;
            groupBoxConfig3X = 170;
            groupBoxConfig6X = 100;
            groupBoxConfig4X = 250;
            groupBoxConfig8X = 170;
            btnOkX = 220;
            dGridRepeatMissionTitleWidth = 303;
            dGridRepeatMissionMemoWidth = 270;
            pwdPanX = 130;
            pwdTipX = 180;
            pwdTipWidth = 180;
            btnExportX = 555;
            preViewDocX = 30;
            preViewDocWidth = 520;
            noPrintPreviewWidth = 460;
        }

        //1680*1050
        private void setX1680(){
            // 653 = 1680 - 1024 - 3, split between the repeat-mission columns as 343 + 310.
            tabConCheckMissionWidth = 653;
            tabConfigWidth = 653;
            dGridStateX = 100;
            dGridTypeX = 170;
            dGridPriX = 250;
            groupBoxConfig1X = 250;
            groupBoxConfig2X = 100;
            groupBoxConfig3X = 170;
            groupBoxConfig6X = 100;
            groupBoxConfig4X = 250;
            groupBoxConfig8X = 170;
            btnOkX = 220;
            dGridRepeatMissionTitleWidth = 343;
            dGridRepeatMissionMemoWidth = 310;
            pwdPanX = 130;
            pwdTipX = 180;
            pwdTipWidth = 180;
            btnExportX = 635;
            preViewDocX = 30;
            preViewDocWidth = 600;
            noPrintPreviewWidth = 540;
        }

        //1440*900
        private void setX1440(){
            // Used only for 1440x900. Its 413 = 1440 - 1024 - 3 is split as 233 + 180 between the
            // repeat-mission columns.
            tabConCheckMissionWidth = 413;
            tabConfigWidth = 413;
            dGridStateX = 100;
            dGridTypeX = 160;
            dGridPriX = 200;
            groupBoxConfig1X = 200;
            groupBoxConfig2X = 100;
            groupBoxConfig3X = 160;
            groupBoxConfig6X = 100;
            groupBoxConfig4X = 200;
            groupBoxConfig8X = 160;
            btnOkX = 220;
            dGridRepeatMissionTitleWidth = 233;
            dGridRepeatMissionMemoWidth = 180;
            pwdPanX = 130;
            pwdTipX = 180;
            pwdTipWidth = 180;
            btnExportX = 390;
            preViewDocX = 30;
            preViewDocWidth = 360;
            noPrintPreviewWidth = 310;
            
        }

        //1280*1024 & 1280*800 & 1280*768 & 1280*720
        private void setX1280(){
            // 253 = 1280 - 1024 - 3, split as 153 + 100 between the repeat-mission columns. The
            // same values apply to all four 1280-wide heights.
            tabConCheckMissionWidth = 253;
            tabConfigWidth = 253;
            dGridStateX = 60;
            dGridTypeX = 100;
            dGridPriX = 120;
            groupBoxConfig1X = 120;
            groupBoxConfig2X = 60;
            groupBoxConfig3X = 100;
            groupBoxConfig6X = 60;
            groupBoxConfig4X = 120;
            groupBoxConfig8X = 100;
            btnOkX = 120;
            dGridRepeatMissionTitleWidth = 153;
            dGridRepeatMissionMemoWidth = 100;
            pwdPanX = 80;
            pwdTipX = 100;
            pwdTipWidth = 140;
            btnExportX = 230;
            preViewDocX = 20;
            preViewDocWidth = 210;
            noPrintPreviewWidth = 180;
        }

        //1024*600 & 1024*768
        private void setX1024(){

        }

        //800*600
        private void setX800(){
            // Unlike the larger tables, tabConfigWidth (-235) differs from tabConCheckMissionWidth
            // (-227), and the repeat-mission columns sum to -100 rather than the tab width. The
            // group box X values also no longer copy the dGrid X values. Several fields are
            // written as 0 explicitly, which matches their default.
            tabConCheckMissionWidth = -227;
            tabConfigWidth = -235;
            dGridStateX = -20;
            dGridTypeX = -90;
            dGridPriX = -110;
            groupBoxConfig1X = -90;
            groupBoxConfig2X = -20;
            groupBoxConfig3X = -40;
            groupBoxConfig6X = 0;
            groupBoxConfig4X = 0;
            groupBoxConfig8X = 0;
            btnOkX = -50;
            dGridRepeatMissionTitleWidth = -100;
            dGridRepeatMissionMemoWidth = 0;
            pwdPanX = -30;
            pwdTipX = -30;
            pwdTipWidth = 0;
            btnExportX = -230;
            preViewDocX = 0;
            preViewDocWidth = -230;
            noPrintPreviewWidth = -230;
        }

        //1920*1200
        private void setY1200(){
            // Heights follow the screen height's excess over 768 only loosely: 1200 - 768 = 432
            // against 425 for tabConCheckMissionHeight.
            tabConCheckMissionHeight = 425;
            tabConfigHeight = 420;
            dGridStateY = 20;
            dGridStateHeight = 300;
            groupBoxConfig1Y = 330;
            groupBoxConfig6Y = 340;
            groupBoxConfig5Y = 343;
            btnOkY = 425;
            pwdTipY = 70;
            pwdPanY = 70;
            btnExportY = 150;
            preViewDocY = 40;
            previewDocHeight = 360;
            noPrintPreviewHeight = 290;
        }

        //1920*1080
        private void setY1080(){
            // Shares dGridStateY, dGridStateHeight, the group box Y values, the pwd values,
            // btnExportY and preViewDocY with setY1050. Only the two tab heights, btnOkY and the
            // two preview heights differ.
            tabConCheckMissionHeight = 305;
            tabConfigHeight = 299;
            dGridStateY = 15;
            dGridStateHeight = 186;
            groupBoxConfig1Y = 216;
            groupBoxConfig6Y = 226;
            groupBoxConfig5Y = 229;
            btnOkY = 304;
            pwdTipY = 60;
            pwdPanY = 60;
            btnExportY = 120;
            preViewDocY = 30;
            previewDocHeight = 260;
            noPrintPreviewHeight = 210;
        }

        //1680*1050
        private void setY1050(){
            // Used only by 1680x1050. The 1600x1080 branch takes setY1080 instead, even though it
            // shares this size's skin folder.
            tabConCheckMissionHeight = 279;
            tabConfigHeight = 269;
            dGridStateY = 15;
            dGridStateHeight = 186;
            groupBoxConfig1Y = 216;
            groupBoxConfig6Y = 226;
            groupBoxConfig5Y = 229;
            btnOkY = 274;
            pwdTipY = 60;
            pwdPanY = 60;
            btnExportY = 120;
            preViewDocY = 30;
            previewDocHeight = 230;
            noPrintPreviewHeight = 190;
        }

        //1280*1024
        private void setY1024(){
            // Only 1280x1024 reaches this. It is the one height table where both tab heights are
            // equal, at 228.
            tabConCheckMissionHeight = 228;
            tabConfigHeight = 228;
            dGridStateY = 10;
            dGridStateHeight = 130;
            groupBoxConfig1Y = 160;
            groupBoxConfig6Y = 170;
            groupBoxConfig5Y = 173;
            btnOkY = 230;
            pwdTipY = 50;
            pwdPanY = 50;
            btnExportY = 80;
            preViewDocY = 20;
            previewDocHeight = 200;
            noPrintPreviewHeight = 160;
        }

        //1600*900
        private void setY900(){
            // Shared by 1600x900 and 1440x900, so those two sizes differ only through their setX
            // tables and skin folders.
            tabConCheckMissionHeight = 108;
            tabConfigHeight = 104;
            dGridStateY = 0;
            dGridStateHeight = 50;
            groupBoxConfig1Y = 70;
            groupBoxConfig6Y = 70;
            groupBoxConfig5Y = 73;
            btnOkY = 110;
            pwdTipY = 30;
            pwdPanY = 30;
            btnExportY = 60;
            preViewDocY = 5;
            previewDocHeight = 100;
            noPrintPreviewHeight = 80;
        }

        //1280*800
        private void setY800(){
            // Assigns only five fields. Every other Y and Height field stays 0, the same as in the
            // 1280x768 layout, whose setY768 sets nothing.
            tabConCheckMissionHeight = 18;
            tabConfigHeight = 25;
            btnOkY = 25;
            previewDocHeight = 18;
            noPrintPreviewHeight = 18;
        }

        //1280*768
        private void setY768(){

        }

        //1280*720
        private void setY720(){
            // Sets the same five fields as setY800 but with negative values, since 720 is below
            // 768. The remaining Y and Height fields stay 0.
            tabConCheckMissionHeight = -44;
            tabConfigHeight = -48;
            btnOkY = -48;
            previewDocHeight = -48;
            noPrintPreviewHeight = -40;
        }

        //800*600 & 1024*600
        private void setY600(){
            // Every Y and Height field here is negative; tabConCheckMissionHeight is -170, close
            // to 600 - 768 = -168. The table serves both 800x600 and 1024x600, so a change here
            // affects both sizes.
            tabConCheckMissionHeight = -170;
            tabConfigHeight = -150;
            dGridStateY = -10;
            dGridStateHeight = -20;
            groupBoxConfig1Y = -30;
            groupBoxConfig6Y = -30;
            groupBoxConfig5Y = -35;
            btnOkY = -150;
            pwdTipY = -30;
            pwdPanY = -30;
            btnExportY = -50;
            preViewDocY = -5;
            previewDocHeight = -150;
            noPrintPreviewHeight = -150;
        }


    }
}
