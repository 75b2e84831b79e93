/*
 * Fills the shared localization table of the static LocalizationManager with translated texts for
 * the flight tutorial, the settings screen and the server-region picker. Each of the three private
 * initializers adds one LocalizedString per key to the same Dictionary member. They write only to
 * that shared table and return nothing. Every LocalizedString is built from seven texts in one
 * fixed language order. Entries are added with Add, which on the generic Dictionary from
 * System.Collections.Generic rejects a key that is already present, so each initializer can run
 * only once against a given table.
 */
namespace Assets.Scripts.Localization
{
    using System.Collections.Generic;

    public static partial class LocalizationManager
    {
        /// <summary>
        /// Registers the tutorial prompts, grouped by input method: keyboard-and-mouse texts,
        /// joystick texts, device-tilt texts under the Accelerometr keys, and touch-gesture texts.
        /// Where a prompt names a control, there are separate touch and PC variants. The method
        /// only adds entries and reads nothing else, so its position among the other initializers
        /// doesn't change the table's contents. Any key already present makes its Add fail.
        /// </summary>
        private static void InitializeTutorial()
        {
            // Arguments follow one order throughout: English, Korean, Russian, French, German,
            // Spanish, then Chinese. A new entry must keep that order, or its texts land under the
            // wrong language. Here the altitude keys map mouse-wheel direction to vertical motion:
            // scrolling forward moves up and scrolling backward moves down.
            Dictionary.Add(LocalizationKey.TutorialKeyboardAltitudeUp, new LocalizedString("To move up, scroll the mouse wheel forward.", "위로 올라가려면 마우스 휠을 앞쪽으로 스크롤 하세요.", "Для движения вверх вращайте колесико мышки от себя.", "Pour monter tournez la roulette de la souris vers l’extérieur.", "Um sich nach oben zu bewegen, scrollen Sie das Mausrad nach vorne.", "Para moverte hacia arriba, gira la rueda del ratón hacia adelante.", "滚动鼠标滚轮向前以向上."));
            Dictionary.Add(LocalizationKey.TutorialKeyboardAltitudeDown, new LocalizedString("To move down, scroll the mouse wheel backwards.", "아래로 내려가려면 마우스 휠을 뒤로 스크롤 하세요.", "Для движения вниз вращайте колесико мышки к себе.", "Pour descendre, tournez la roulette de la souris vers vous.", "Um sich nach unten zu bewegen, scrollen Sie das Mausrad nach unten", "Para moverte hacia abajo, gira la rueda del ratón hacia atrás.", "滚动鼠标滚轮向后以向下."));
            // The strafe prompts name single letter keys, "A" for left and "D" for right. The
            // letter is written into each of the seven literal strings rather than inserted from a
            // binding, so changing a key means editing the letter in every language.
            Dictionary.Add(LocalizationKey.TutorialKeyboardStrafeLeft, new LocalizedString("To move to the left, press “A”.", "왼쪽으로 움직이려면“A”를 누르세요.", "Для движения влево нажмите кнопку \"A\"", "Pour se déplacer à gauche appuyez le bouton \"A\"", "Um sich nach links zu bewegen, drücken Sie die Taste “A”", "Para moverte a la izquierda, pulsa “A”.", "点击 “A” 按钮以向左动作."));
            Dictionary.Add(LocalizationKey.TutorialKeyboardStrafeRight, new LocalizedString("To move to the right, press “D”.", "오른쪽으로 움직이려면“D”를 누르세요.", "Для движения вправо нажмите кнопку \"D\"", "Pour se déplacer à droite appuyez le bouton \"D\"", "Um sich nach rechts zu bewegen, drücken Sie die Taste “D”", " Para moverte a la derecha, pulsa “D”", "点击 “D” 按钮以向右动作."));
            // These joystick prompts mirror the four keyboard movement prompts above (up, down,
            // left, right). They name no specific stick or axis, so the same texts fit any
            // joystick mapping.
            Dictionary.Add(LocalizationKey.TutorialJoystickAltitudeUp, new LocalizedString("Ascend using joystick.", "조이스틱을 이용하여 상승해보세요.", "Наберите высоту с помощью джойстика.", "Prenez de l’altitude à l’aide du joystick.", "Benutzen Sie den Joystick um Flughöhe zu gewinnen.", "Toma altura usando el joystick.", "用操纵杆以上升."));
            Dictionary.Add(LocalizationKey.TutorialJoystickAltitudeDown, new LocalizedString("Go down using joystick.", "조이스틱을 이용하여 하강해보세요.", "Опуститесь вниз с помощью джойстика.", "Descendez à l’aide du joystick.", "Benutzen Sie den Joystick um an Flughöhe zu verlieren.", "Muévete hacia abajo usando el joystick.", "用操纵杆以坐下."));
            Dictionary.Add(LocalizationKey.TutorialJoystickStrafeLeft, new LocalizedString("Move to the left using joystick.", "조이스틱을 이용하여 왼쪽으로 이동해보세요.", "Двигайтесь влево с помощью джойстика.", "Déplacez-vous à gauche à l’aide du joystick.", "Benutzen Sie den Joystick um sich nach links zu bewegen.", "Muévete a la izquierda usando el joystick. ", "用操纵杆以向左动作."));
            Dictionary.Add(LocalizationKey.TutorialJoystickStrafeRight, new LocalizedString("Move to the right using joystick.", "조이스틱을 이용하여 오른쪽으로 이동해보세요.", "Двигайтесь вправо с помощью джойстика.", " Déplacez-vous à droite à l’aide du joystick.", "Benutzen Sie den Joystick um sich nach rechts zu bewegen.", "Muévete a la derecha usando el joystick.", "用操纵杆以向右动作."));
            // Forward and backward flight has one pair of entries for device tilt here and one
            // pair for the W and S keys just below. Within each pair the texts differ only in the
            // direction they name.
            Dictionary.Add(LocalizationKey.TutorialAccelerometrForward, new LocalizedString("To fly forward, tilt your device forward.", "앞으로 비행하려면 장치를 앞으로 기울이세요.", "Наклоните устройство от себя, чтобы лететь вперед.", "Pour avancer penchez votre appareil en avant.", "Um vorwärts zu fliegen, sollen Sie Ihr Gerät nach vorne kippen.", "Inclina tu dispositivo hacia adelante para volar hacia adelante.", "把你的移动装置倾斜向前以往前飞行."));
            Dictionary.Add(LocalizationKey.TutorialAccelerometrBackward, new LocalizedString("To fly backwards, tilt your device backwards.", "뒤로 비행하려면 장치를 뒤로 기울이세요.", "Наклоните устройство к себе, чтобы лететь назад.", "Pour avancer penchez votre appareil vers vous.", "Um rückwärts zu fliegen, sollen Sie Ihr Gerät nach hinten kippen.", "Inclina tu dispositivo hacia atrás para volar hacia atrás.", "把你的移动装置倾斜向后以往后飞行."));
            // The keyboard forward and backward texts write "W" and "S" into every language
            // string. As with A and D, rebinding those keys means editing the letter in all seven
            // texts.
            Dictionary.Add(LocalizationKey.TutorialKeyboardForward, new LocalizedString("To fly forward, use “W” key.", "앞으로 비행하려면 “W”키를 사용하세요.", "Используйте клавишу \"W\", чтобы лететь вперед.", "Pour avancer appuyez sur la touche \"W\".", "Um vorwärts zu fliegen, drücken Sie die Taste “W”.", "Usa la tecla “W” para volar hacia adelante. ", "点击 “W” 按钮以往前飞行"));
            Dictionary.Add(LocalizationKey.TutorialKeyboardBackward, new LocalizedString("To fly backwards, use “S” key.", "뒤로 비행하려면 “S”키를 사용하세요.", "Используйте клавишу \"S\", чтобы лететь назад.", " Pour reculer appuyez sur la touche \"S\".", "Um rückwärts zu fliegen, drücken Sie die Taste “S”.", "Usa la tecla “S” para volar hacia atrás. ", "点击 “S” 按钮以往后飞行"));

            // Left and right for tilt control. The keyboard variants that follow tell the player
            // to use the mouse for these turns, not the A and D keys, which the strafe prompts
            // above already use.
            Dictionary.Add(LocalizationKey.TutorialAccelerometrLeft, new LocalizedString("Tilt your device to the left.", "장치를 왼쪽으로 기울이세요.", "Поверните устройство влево.", "Penchez votre appareil à gauche.", "Drehen Sie das Gerät nach links.", "Gira tu dispositivo a la izquierda.", "把你的移动装置往左拐."));
            Dictionary.Add(LocalizationKey.TutorialAccelerometrRight, new LocalizedString("Tilt your device to the right.", "장치를 오른쪽으로 기울이세요.", "Поверните устройство вправо.", "Penchez votre appareil à droite.", "Drehen Sie das Endgerät nach rechts.", "Gira tu dispositivo a la derecha.", "把你的移动装置往右拐."));
            Dictionary.Add(LocalizationKey.TutorialKeyboardLeft, new LocalizedString("Use the mouse to move to the left.", "마우스를 사용하여 왼쪽으로 이동하세요.", "Используйте мышку для движения влево", "Utilisez la souris pour vous déplacer à gauche.", "Benutzen Sie die Maus um sich nach links zu bewegen.", "Usa el ratón para moverte a la izquierda. ", "用鼠标以向左动作."));
            Dictionary.Add(LocalizationKey.TutorialKeyboardRight, new LocalizedString(" Use the mouse to move to the right.", " 마우스를 사용하여 오른쪽으로 이동하세요.", "Используйте мышку для движения вправо", " Utilisez la souris pour vous déplacer à droite.", "Benutzen Sie die Maus um sich nach rechts zu bewegen.", " Usa el ratón para moverte a la derecha. ", "用鼠标以向右动作"));

            // The Learning keys hold short pickup objectives for the training run. The first asks
            // the player to collect bullets for the chain gun; the second asks for a pack holding
            // both unguided and self-guided missiles.
            Dictionary.Add(LocalizationKey.LearningBullets, new LocalizedString("Collect chain gun bullet pack.", "체인건의 총알 팩을 픽업하세요.", "Подберите патроны для пулемета.", "Prenez les munitions pour une mitrailleuse.", "Sammeln Sie die Munitionskiste auf.", "Recoge el paquete de balas.", "选择机枪子弹."));
            // The self-guided missiles named in this pickup are the kind the evasion lesson below
            // warns about.
            Dictionary.Add(LocalizationKey.LearningMissiles, new LocalizedString("Collect missile pack with unguided and self-guided missiles.", "비유도 미사일 팩과 자기 유도 미사일을 픽업하세요.", "Подберите комплект ракет, содержащий неуправляемые и самонаводящиеся ракеты.", "Prenez les missiles passives et autoguidées.", "Sammeln Sie die Munitionskiste mit den gelenkten und ungelenkten Raketen auf.", "Recoge el juego de misiles com misiles no guiados y autoguiados.", "选择包括无控火箭与导弹的弹包."));


            // The missile-evasion lesson comes in a touch version and a PC version. The touch text
            // says that heat traps are launched by clicking the warning indicator. The \r\n in the
            // middle splits it into two lines wherever the text display honours line breaks.
            Dictionary.Add(LocalizationKey.TutorialEvasionAutoRocket2, new LocalizedString(" When a self-guided missile is launched at you, you will see a warning indicator and hear the alarm. \r\nUse heat traps for protection, they can be launched by clicking on the indicator.", " 자기 유도 미사일이 당신에게 발사되면, 경고 표시를 보게 되고, 알람을 듣게 됩니다.\r\n열을 차단하는 도구로 보호하세요. 표시를 클릭하면 발사됩니다.", "Когда в Вас выпущена самонаводящаяся ракета, Вы увидите предупреждающий индикатор и услышите сигнал сирены.\r\nДля защиты используйте тепловые ловушки, запускаемые нажатием на индикатор.", "Quand un missile autoguidé est envoyé sur vous, vous verrez s’allumer un indicateur et entendrez une sirène. Pour vous protéger, utilisez les pièges thermiques qui se lancent en appuyant sur l’indicateur.", "Sobald eine gelenkte Rakete auf Sie abgefeuert wurde, erscheint auf dem Bildschirm eine Warnmeldung und ein Wanrton ertönt.\r\nBenutzen Sie Störkörper zur Verteidigung. Die Störkörper können Sie über den Abwurfknopf auslösen.", "Cuando está lanzado a ti un misil autoguiado, se ve un indicador de alerta y se oye la alarma.\r\nPara protegerte, usa las trampas de calor que se activan con el clic en el indicador.", "敌人发射你导弹时,你看到预警指标,并听到警报器.用热陷阱以保卫."));
            // Short call to action paired with the longer explanation above. It repeats only the
            // instruction to click the indicator.
            Dictionary.Add(LocalizationKey.TutorialEvasionAutoRocket3, new LocalizedString("Click on the indicator!", "표시를 클릭하세요!", "Нажмите на индикатор!", "Appuyez sur l’indicateur !", "Klicken Sie den Abwurfknopf.", "Haz clic en el indicador!", "请点击指示器!"));

            // PC version of the same lesson. Heat traps are bound to "X", and in the English text
            // a third line adds that "N" moves to the next training stage, which the touch text
            // above does not mention.
            Dictionary.Add(LocalizationKey.TutorialEvasionAutoRocketPC2, new LocalizedString(" When a self-guided missile is lunched at you, you will see a warning indicator and hear the alarm.\r\nUse heat traps for protection, they can be launched by pressing “X”.\r\nTo pass to the next training stage, press “N”.", " 자기유도 미사일이 당신에세 발사되면, 경고 표시를 보게 되고, 알람을 듣게 됩니다.\r\n열을 차단하는 도구로 보호하세요. “X”를 누르면 발사됩니다.\r\n다음 훈련으로 넘어가려면 “N”을 누르세요.", "Когда в Вас выпущена самонаводящаяся ракета, Вы увидите предупреждающий индикатор и услышите сигнал сирены.\r\nДля защиты используйте тепловые ловушки, запускаемые нажатием клавиши \"X\".\r\nДля перехода к следующему этапу обучения нажмите клавишу \"N\".", " Quand un missile autoguidé est envoyé sur vous, vous verrez s’allumer un indicateur et entendrez une sirène. Pour vous protéger, utilisez les pièges thermiques qui se lancent en appuyant sur la touche \"X\".\r\nPour passer à l’étape suivante appuyez sur la touche \"N\" .", "Sobald eine gelenkte Rakete auf Sie abgefeuert wurde, erscheint auf dem Bildschirm eine Warnmeldung und ein Wanrton ertönt.\r\nBenutzen Sie Störkörper zur Verteidigung. Die Störkörper können Sie mit der Taste “X” auslösen.\r\nDrücken Sie “N” um zur nächsten Trainingseinheit zu wechseln..", " Cuando está lanzado a ti un misil autoguiado, se ve un indicador de alerta y se oye la alarma.\r\nPara protegerte, usa las trampas de calor que se activan con la presión de la tecla “X”.\r\nPara pasar a la siguiente etapa del entrenamiento, pulsa \"N\".", "敌人发射你导弹时,你看到预警指标,并听到警报器.点击 “X” 按钮以用热陷阱保卫. 点击 “N” 按钮以转到下一个训练阶段."));
            // PC counterpart of the short prompt. It names the "X" key instead of the indicator.
            Dictionary.Add(LocalizationKey.TutorialEvasionAutoRocketPC3, new LocalizedString("Press “X”!", "“X”를 누르세요!", "Нажмите клавишу \"X\"!", "Appuyez sur la touchez \"X\" !", "Drücken Sie “X”!", "Pulsa la tecla “X” !", "请点击 “X” 按钮!"));

            // Shared retry message with no touch or PC variant, so either version of the lesson
            // can show it.
            Dictionary.Add(LocalizationKey.TutorialEvasionTryAgain, new LocalizedString("Try again…", "다시 시도하세요…", "Попробуйте снова...", "Essayez encore…", "Versuchen Sie es noch einmal.", "Inténtalo de nuevo…...", "请再试一次."));

            // Explains that the shield icon shows the helicopter's condition and that a repair kit
            // restores it. LearningHealth below is the matching short pickup objective, following
            // the same Tutorial/Learning split as the ammunition entries.
            Dictionary.Add(LocalizationKey.TutorialHealth, new LocalizedString("Shield icon displays the status of the helicopter.\r\nTo restore it, collect the repair kit.", "쉴드 아이콘은 헬리콥터의 상태를 보여줍니다.\r\n이를 복구하려면 수리 키트를 모으세요.", "Иконка в виде щита отображает состояние вертолета.\r\nДля его восстановления необходимо подобрать ремкомплект.", "L’icône en forme de bouclier représente l’état de l’hélicoptère.\r\nPour sa remise en état il faut ramasser un kit de réparation.", "Das Schildicon zeigt den Zustand des Hubschraubers an.\r\nSammeln Sie eine Reparaturkiste ein um den Hubschrauber zu reparieren", " El icono en la forma del escudo muestra el estado del helicóptero.\r\nPara repararlo hay que recoger el kit de reparacion. ", "盾牌图标表示直升机的状况.为了恢复要选择修理包."));
            // Short objective for the repair-kit pickup, paired with the TutorialHealth
            // explanation above.
            Dictionary.Add(LocalizationKey.LearningHealth, new LocalizedString("Collect repair kit.", "수리 키트를 모으세요.", "Подберите ремкомплект", "Prenez le kit de réparation.", "Sammeln Sie die Reparaturkiste.", "Recoge el kit de reparacion.", "请选择修理包."));

            // Free-flight prompt for touch. The keyboard variant below adds a second line saying
            // "N" moves to the next stage, the same skip key the PC evasion text names.
            Dictionary.Add(LocalizationKey.TutorialFreeFlight, new LocalizedString("Now practice to control helicopter on your own.", "이제 혼자서 헬리콥터 조종을 연습해보세요.", "Сейчас самостоятельно потренируйтесь в управлении.", "Entrainez-vous à contrôler l’hélicoptère vous-même.", "Versuchen Sie nun den Hubschrauber selbstständig zu steuern.", "Ahora practica el control del helicóptero por tí mismo.", "请试一试自己操纵直升机."));
            Dictionary.Add(LocalizationKey.TutorialKeyboardFreeFlight, new LocalizedString(" Now practice to control helicopter on your own.\r\nTo pass to the next training stage, press “N”.", " 이제 혼자서 헬리콥터 조종을 연습해보세요.\r\n다음 훈련으로 넘어가려면 “N”을 누르세요.", "Сейчас самостоятельно потренируйтесь в управлении.\r\nДля перехода к следующему этапу обучения нажмите клавишу \"N\".", " Entrainez-vous à contrôler l’hélicoptère vous-même.\r\nPour passer à l’étape suivante, appuyez sur la touche \"N\"", "Versuchen Sie nun den Hubschrauber selbstständig zu steuern.\r\nDrücken Sie “N” um zur nächsten Trainingseinheit zu wechseln.", " Ahora practica el control del helicóptero por tí mismo.\r\nPara pasar a la siguiente etapa del entrenamiento, pulsa \"N\".", "请试一试自己操纵直升机. 点击 “N” 按钮以转到下一个训练阶段."));

            // Swipe-gesture prompts. Left and right gestures ask for a 180-degree turn in that
            // direction.
            Dictionary.Add(LocalizationKey.TutorialMotionGestureLeft, new LocalizedString("Use gesture for 180-degree turn to the left.", "제스쳐를 사용하여 왼쪽으로 180도 도세요.", "Используйте жест для разворота на 180 градусов налево.", "Utilisez les gestes pour tourner de 180 degrés à gauche.", "Benutzen Sie die Gestensteuerung um eine 180 Grad Linkskurve zu fliegen.", "Usa el gesto para el viraje de 180 grados a la izquierda.", "机动以180度左转弯."));
            Dictionary.Add(LocalizationKey.TutorialMotionGestureRight, new LocalizedString("Use gesture for 180-degree turn to the right.", "제스쳐를 사용하여 오른쪽으로 180도 도세요.", "Используйте жест для разворота на 180 градусов направо.", " Utilisez les gestes pour tourner de 180 degrés à droite.", "Benutzen Sie die Gestensteuerung um eine 180 Grad Rechtskurve zu fliegen.", " Usa el gesto para el viraje de 180 grados a la derecha.", "机动以180度右转弯."));
            // Down and Up gestures change altitude. Together with the turn gestures above they
            // make four single-direction gestures, which the combined-gesture text then chains in
            // pairs.
            Dictionary.Add(LocalizationKey.TutorialMotionGestureDown, new LocalizedString(" Use gesture for altitude reduction.", " 제스쳐를 사용하여 고도를 줄이세요.", "Используйте жест для уменьшения высоты.", "Utilisez les gestes pour descendre.", "Benutzen Sie die Gestensteuerung um die Flughöhe zu verringern.", " Usa el gesto para reducir la altura.", "机动以坐下."));
            Dictionary.Add(LocalizationKey.TutorialMotionGestureUp, new LocalizedString(" Use gesture to ascend.", " 제스처를 사용하여 상승해보세요.", "Используйте жест для набора высоты.", "Utilisez les gestes pour prendre de l’altitude.", "Benutzen Sie die Gestensteuerung um die Flughöhe zu vergrößern.", "Usa el gesto para tomar la altura.", "机动以上升."));
            // Combined maneuvers are two gestures made in a row without lifting the finger, for
            // example up then left. A progress bar under the sight blocks the next gesture while
            // it is shown. The text spans three lines separated by \r\n.
            Dictionary.Add(LocalizationKey.TutorialMotionGestureCombine, new LocalizedString("Use combined gestures for maneuvers.\r\nTo do so, make two gestures one by one without lifting the finger, e.g. up-left.\r\nPay attention to the progress bar under the sight. While it is displayed, you can't make the next gesture.", "제스처를 사용하여 기동훈련을 해보세요.\r\n손가락을 떼지 않고 두 개의 제스처를 차례대로 하세요, 예를 들어 위쪽-왼쪽.\r\n시야 아래에 있는 진행 바에 주의를 기울이세요. 진행 바가 나타나는 동안은 다음 제스텨를 할 수 없습니다.", "Используйте комбинированные жесты для меневров.\r\nДля этого выполните два жеста поэтапно, например вверх-влево, не отрывая пальца.\r\nОбратите внимание на заполняющуюся полоску под прицелом. Пока вы ее видите - нельзя совершить следующий жест.", "Utilisez la combinaison des gestes pour manœuvrer.\r\nPour faire cela utilisez les deux gestes à la suite. Par exemple en-haut et à gauche, sans le ver le doigt.\r\nNotez la barre qui se remplit sous le viseur. Tant que vous la voyez, vous ne pouvez pas effectuer le geste suivant.", "Benutzen Sie die Gestensteuerung für einige Manöver.\r\nBenutzen Sie hierfür die Gestensteuerung ohne den Finger vom Display abzunehmen, zum Beispiel nach oben links.\r\nAchten Sie auf den Fortschrittsbalken im unteren Bereich, solange eine Aktion aktiviert ist, kann die andere nicht durchgeführt werden.", " Para las maniobras usa los gestos combinados.\r\nPara eso hay que hacer gestos uno tras otro sin levantar el dedo, por ejemplo hacia arriba-izquierda.\r\nPresta atención a la barra debajo de la alza que esta llenando. Mientras se ve no puedes hacer un gesto.", "用联合机动以策略.比如 向上加往左,并没举起手指. \r\n注意瞄准具下面的进度条,进度条存在的时候你不可举行下一个机动."));
            // Calibration text for the tilt controls above. The player holds the device in a
            // comfortable position and presses the calibration button to make that pose the
            // neutral one. The text also says calibration can be repeated at any time.
            Dictionary.Add(LocalizationKey.TutorialCalibate, new LocalizedString(" Put your device in a comfortable position,\r\nclick calibration button to set neutral position of the device. \r\nYou can calibrate your device at any time.", " 장치를 편안한 장소에 놓고,\r\n장치의 중립 상태로 설정하기 위해 조정 버튼을 클릭하세요.\r\n당신은 언제든 장치를 조정할 수 있습니다.", "Расположите устройство в удобной для Вас позиции, \r\nнажмите кнопку калибровки для установки нейтрального положения устройства.\r\nВы можете производить калибровку в любое время.", "Placez votre appareil dans une position confortable pour vous afin de définir une position neutre.\r\nVous pouvez recalibrer l’appareil à tout moment.", "Platzieren Sie den Gerät in eine komfortable Position und drücken den Kalibrierungsknopf um das Gerät in eine neutrale Position zu kalibrieren.\r\nSie können das Endgerät jederzeit kalibrieren", "Pon el dispositivo en una posición cómoda,\r\npulsa el botón de calibración para establecer la posición neutra del dispositivo.\r\nSe puede calibrar el dispositivo en cualquier momento.", "请把你的移动装置在舒服姿势. 点击校准按钮以制定移动装置的中立的立场.你可以随时进行校准."));

            // Camera lesson for touch. Successive clicks of one camera button step through
            // first-person view, then third-person view, then cockpit view, so these three texts
            // describe one cycle in that order.
            Dictionary.Add(LocalizationKey.TutorialCameraFirstPerson, new LocalizedString("Click camera button to switch to first person view.", "일인칭 시점으로 변경하려면 카메라 버튼을 클릭하세요.", "Нажмите на кнопку камеры, чтобы переключиться на вид от первого лица.", "Appuyez sur le bouton de la caméra pour avoir une vue de l’intérieur.", "Klicken Sie auf den Kamerataste um die Sicht zu wechseln", "Para cambiar a vista en primera persona pulsa el icono de cámara", "点击电影摄影机图标以替换到第一种视图."));
            Dictionary.Add(LocalizationKey.TutorialCameraThirdPerson, new LocalizedString(" Click camera button once again to switch back to third person view.", " 삼인칭 시점으로 다시 변경하려면 카메라 버튼을 다시 클릭하세요.", "Нажмите на кнопку камеры еще раз, чтобы вернуть вид от третьего лица.", "Appuyez sur le bouton de la caméra encore une fois pour avoir une vue de l’extérieur.", "Klicken Sie nochmals auf den Kamerataste um zur Standardsicht zu wechseln.", "Pulsa el icono de cámara una vez más para devolver la vista en tercera persona.", "请再点击电影摄影机图标以替换到第二种视图."));
            Dictionary.Add(LocalizationKey.TutorialCameraCockpit, new LocalizedString("Click camera button once again to switch to cockpit view", "조종석 뷰로 변경하려면 카메라 버튼을 다시 클릭하세요", "Нажмите на кнопку камеры еще раз, чтобы переключится на вид из кабины", "Appuyez le bouton de la caméra encore une fois pour afficher la vue cockpit.", "Drücken Sie die Taste der Kamera noch einmal, um sich auf Sicht aus der Kabine umzuschalten.", "Haga clic en el botón de la cámara para cambiar a la vista desde la cabina del piloto.", "请再点击电影摄影机图标以替换到第三种视图."));
            // Looking back on touch means pressing and holding a marked screen area. It is a hold
            // action, unlike the single clicks that cycle the views.
            Dictionary.Add(LocalizationKey.TutorialCameraBack, new LocalizedString("Click and hold your finger in the designated area to look back.", "지정된 지역을 손가락으로 클릭하고 누른 채로 뒤를 돌아 보세요.", "Нажмите и удерживайте палец в обозначенной области, чтобы посмотреть назад.", "Cliquez et maintenez votre doigt dans la zone désignée de regarder en arrière.", "Klicken und halten Sie den Finger in dem bezeichneten Gebiet, um zurück zu blicken.", "Haga clic y mantenga el dedo en el área designada para mirar hacia atrás.", "点击并按住你的手指在指定的区域以往后看."));
            // The PC camera texts replace the camera button with the "C" key for the same
            // three-step cycle.
            Dictionary.Add(LocalizationKey.TutorialCameraFirstPersonPC, new LocalizedString("Press “C” to switch to first person view.", "일인칭 시점으로 바꾸려면 “C”를 다시 누르세요.", "Нажмите клавишу \"С\", чтобы переключиться на вид от первого лица.", "Appuyez sur la touche \"С\" pour avoir une vue de l’intérieur.", "Drücken Sie “C” um zur Standardsicht zu wechseln.", "Pulsa la tecla “C” para cambiar a vista en primera persona.", "点击 “C” 按钮以替换到第一种视图."));
            Dictionary.Add(LocalizationKey.TutorialCameraThirdPersonPC, new LocalizedString(" Press “C” again to switch back to third person view.", " 3인칭 시점으로 다시 바꾸려면 “C”를 다시 누르세요.", "Нажмите клавишу \"С\" еще раз, чтобы вернуть вид от третьего лица.", "Appuyez sur la touche \"С\" encore une fois pour avoir une vue de l’extérieur.", "Drücken Sie nochmals “C” um zur Außenansicht zu wechseln.", " Pulsa la tecla “C” una vez más para devolver la vista en tercera persona.", "请再点击 “C” 按钮以替换到第二种视图."));
            // Third step of the PC cycle, again on "C". Only the count of presses sets it apart
            // from the two entries above.
            Dictionary.Add(LocalizationKey.TutorialCameraCockpitPC, new LocalizedString("Press “C” again to switch to cockpit view", "조종석 뷰로 변경하시려면“C”를 다시 누르세요", "Нажмите клавишу \"С\" еще раз, чтобы переключится на вид из кабины.", "Appuyez la touche « « C » » encore une fois pour afficher la vue cockpit.", "Drücken Sie die Taste \"С\" noch einmal, um sich auf Sicht aus der Kabine umzuschalten.", "Pulse el botón \"C\" de nuevo para cambiar a la vista desde la cabina del piloto.", "请再点击 “C” 按钮以替换到第三种视图."));
            // On PC, holding "Q" looks back, matching the press-and-hold area of the touch
            // version.
            Dictionary.Add(LocalizationKey.TutorialCameraBackPC, new LocalizedString("Press “Q” and hold it to look back.", "뒤를 돌아보려면“Q”를 누르고 있으세요.", "Нажмите и удерживайте клавишу \"Q\" , чтобы посмотреть назад.", "Appuyez et maintenez la touche \"Q\" pour regarder en arrière.", "Drücken Sie “Q” um nach hinten zu schauen.", "Pulsa la tecla “Q” y manténgala pulsada para mirar hacia atrás.", "点击并按“Q” 按钮以往后看."));
        }

        /// <summary>
        /// Registers labels for the settings screen: three tab captions, the water-reflection
        /// option with its three choices, and the Vibration and Light labels. Like the tutorial
        /// initializer, it only adds entries to the shared table and uses the same seven-language
        /// order.
        /// </summary>
        private static void InitializeSettings()
        {
            // WaterReflection is the option's caption. The three entries after it name its
            // choices, Sky, Simple and Full.
            Dictionary.Add(LocalizationKey.WaterReflection, new LocalizedString("Water reflection", "물 반사", "Отражение воды", "Reflet de l’eau", "Wasserspiegelung", "Reflexión del agua", "水中的倒影"));
            Dictionary.Add(LocalizationKey.WaterReflectionSky, new LocalizedString("Sky", "하늘", "Небо", "Ciel", "Himmel", "Cielo", "天"));
            Dictionary.Add(LocalizationKey.WaterReflectionSimple, new LocalizedString("Simple", "심플", "Простое", "Simple", "Einfach", "Sencillo", "简单"));
            Dictionary.Add(LocalizationKey.WaterReflectionFull, new LocalizedString("Full", "풀", "Полное", "Complet", "Komplett", "Completo", "完全"));
            // These are the tab captions. The key SettingsCommon carries the text "General", so
            // code looking up this caption must use SettingsCommon, not a key named after the
            // visible word.
            Dictionary.Add(LocalizationKey.SettingsCommon, new LocalizedString("General", "일반", "Общие", "Général", "Allgemeine", "General", "普通"));
            Dictionary.Add(LocalizationKey.SettingsControl, new LocalizedString("Control", "콘트롤", "Управление", "Commandes", "Steuerung", "Gerencia", "操纵"));
            Dictionary.Add(LocalizationKey.SettingsGraphics, new LocalizedString("Graphics", "그래픽", "Графика", "Graphisme", "Grafik", "Gráficos", "图像"));
            // Vibration and Light have no Settings prefix in their key names, unlike the tab keys
            // above, so a search for settings keys by prefix will miss them.
            Dictionary.Add(LocalizationKey.Vibration, new LocalizedString("Vibration", "진동", "Вибрация", "Vibration", "Schwingung", "Vibración", "振动"));
            Dictionary.Add(LocalizationKey.Light, new LocalizedString("Light", "빛", "Свет", "Lumière", "Licht", "Luz", "光"));
        }

        /// <summary>
        /// Registers the labels for choosing a game server region: a caption, an automatic choice,
        /// and two named regions, American and European.
        /// </summary>
        private static void InitializeRegionalServer()
        {
            // GameRegion and Region both label the region choice, with different wording. They are
            // separate entries, so changing the text of one leaves the other unchanged.
            Dictionary.Add(LocalizationKey.GameRegion, new LocalizedString("Gaming area", "게임 지역", "Игровой регион", "Aire de jeux", "Spielfläche", "Área de juego", "游戏区"));

            // Auto has no region prefix in its key, so any caller that looks up
            // LocalizationKey.Auto gets this same "Auto" text.
            Dictionary.Add(LocalizationKey.Auto, new LocalizedString("Auto", "자동", "Автоматически", "Auto", "Auto", "Auto", "自动"));
            // American and European each have their own key. Adding another server region
            // therefore needs both a new key and a new entry here.
            Dictionary.Add(LocalizationKey.American, new LocalizedString("American", "미국인", "Американский", "Américain", "Amerikanisch", "Americano", "美国"));
            Dictionary.Add(LocalizationKey.European, new LocalizedString("European", "유럽인", "Европейский", "Européen", "Europäisch", "Europeo", "欧洲"));
            // Region is the plain caption and is registered last. The order of Add calls within
            // the method has no effect on lookups, because entries are found by key.
            Dictionary.Add(LocalizationKey.Region, new LocalizedString("Region", "지역", "Регион", "Région", "Region", "Región", "区域"));
        }
    }
}
